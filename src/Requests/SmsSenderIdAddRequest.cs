using System.ComponentModel.DataAnnotations;

namespace SelleVik.Zaldator.Api.Client.Requests
{
    /// <summary>
    ///     Модель параметров для добавления нового отправителя СМС.
    /// </summary>
    public class SmsSenderIdAddRequest
    {
        /// <summary>
        ///     Отправитель СМС.
        /// </summary>
        [Required]
        public string SenderId { get; set; }
    }
}
