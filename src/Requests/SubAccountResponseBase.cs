using System.Collections.Generic;
using SelleVik.Zaldator.Api.Client.Models;

namespace SelleVik.Zaldator.Api.Client.Requests
{
    /// <summary>
    /// Модель параметров для запроса к субаккаунту.
    /// </summary>
    public abstract class SubAccountResponseBase
    {
        /// <summary>
        /// Полное имя.
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// Права доступа.
        /// </summary>
        public IList<AccessRights> AccessRights { get; set; }

        /// <summary>
        /// Должность в компании.
        /// </summary>
        public string Position { get; set; }
    }
}
