using System.ComponentModel.DataAnnotations;

namespace SelleVik.Zaldator.Api.Client.Requests
{
    /// <summary>
    ///     Модель параметров для расчёта стоимости отправки СМС.
    /// </summary>
    public class SingleSmsCostRequest
    {
        /// <summary>
        ///     Телефонный номер получателя, на который нужно отправить СМС.
        /// </summary>
        [Required]
        public string PhoneNumber { get; set; }

        /// <summary>
        ///     Текст сообщения для отправки (не более 800 символов).
        /// </summary>
        [Required]
        [StringLength(800)]
        public string Text { get; set; }

        /// <summary>
        ///     Отправитель СМС.
        /// </summary>
        [Required]
        public string SenderId { get; set; }
    }
}
