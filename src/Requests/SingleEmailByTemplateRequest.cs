using System.ComponentModel.DataAnnotations;

namespace SelleVik.Zaldator.Api.Client.Requests
{
    /// <summary>
    /// Модель для отправки почтового сообщения по шаблону.
    /// </summary>
    public class SingleEmailByTemplateRequest
    {
        /// <summary>
        /// Email отправителя сообщения.
        /// </summary>
        [Required]
        public string FromAddress { get; set; }
        
        /// <summary>
        /// Идентификатор контакта.
        /// </summary>
        public string ContactId { get; set; }

        /// <summary>
        /// Email получателя сообщения.
        /// </summary>
        public string ToAddress { get; set; }

        /// <summary>
        /// Идентификатор контактной группы.
        /// </summary>
        public string ContactGroupId { get; set; }

        /// <summary>
        /// Тема.
        /// </summary>
        public string Subject { get; set; }

        /// <summary>
        /// Альтернативная тема сообщения, когда контакт не имеет определенных значений переменных.
        /// </summary>
        public string AlternativeSubject { get; set; }

        /// <summary>
        /// Логин клиента.
        /// </summary>
        public string CustomerLogin { get; set; }

        /// <summary>
        /// Идентификатор заведения.
        /// </summary>
        public string LocationId { get; set; }

        /// <summary>
        /// Название заведения.
        /// </summary>
        public string LocationName { get; set; }
    }
}
