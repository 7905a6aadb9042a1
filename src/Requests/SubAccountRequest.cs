using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SelleVik.Zaldator.Api.Client.Models;

namespace SelleVik.Zaldator.Api.Client.Requests
{
    /// <summary>
    ///     Модель параметров для запроса создания субаккаунта.
    /// </summary>
    public class SubAccountRequest : SubAccountResponseBase
    {
        /// <summary>
        ///     Логин субаккаунта.
        /// </summary>
        [Required]
        public string Login { get; set; }

        /// <summary>
        ///     Основной E-mail доступа.
        /// </summary>
        [Required]
        public string Email { get; set; }

        /// <summary>
        ///     Пароль субаккаунта.
        /// </summary>
        [Required]
        public string Password { get; set; }

        /// <summary>
        ///     Тип доступа к контактным группам.
        /// </summary>
        public ContactGroupAccessRightsType ContactGroupAccessType { get; set; }

        /// <summary>
        ///     Идентификаторы контактных групп, доступы к которым будет разрешены субаккаунту.
        /// </summary>
        public List<string> ContactGroupIdsAccess { get; set; }

        /// <summary>
        ///     Резервные e-mail’ы.
        /// </summary>
        public List<string> Emails { get; set; }

        /// <summary>
        ///     Доступные отправители СМС.
        /// </summary>
        public List<string> SenderIds { get; set; }
    }
}
