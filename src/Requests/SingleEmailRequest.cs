using System.ComponentModel.DataAnnotations;

namespace SelleVik.Zaldator.Api.Client.Requests
{
    /// <summary>
    ///     Модель параметров для запроса отправки электронного сообщения.
    /// </summary>
    public class SingleEmailRequest
    {
        /// <summary>
        ///     Тема письма.
        /// </summary>
        [Required]
        public string Subject { get; set; }


        /// <summary>
        ///     Текст сообщения.
        /// </summary>
        [Required]
        public string Body { get; set; }


        /// <summary>
        ///     Email отправителя.
        /// </summary>
        [Required]
        public string FromAddress { get; set; }


        /// <summary>
        ///     Email получателя сообщения.
        /// </summary>
        [Required]
        public string ToAddress { get; set; }

        /// <summary>
        /// Идентификатор заведения.
        /// </summary>
        public string LocationId { get; set; }

        /// <summary>
        /// Название заведения.
        /// </summary>
        public string LocationName { get; set; }

        /// <summary>
        /// Имя контакта.
        /// </summary>
        public string ContactName { get; set; }
    }
}
