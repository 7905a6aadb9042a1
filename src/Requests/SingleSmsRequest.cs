using System;

namespace SelleVik.Zaldator.Api.Client.Requests
{
    /// <summary>
    ///     Модель параметров для отправки СМС с явным указанием отправителя.
    /// </summary>
    public class SingleSmsRequest : SingleSmsCostRequest
    {
        /// <summary>
        ///     Дата отправки.
        /// </summary>
        public DateTime? SendDateTime { get; set; }

        /// <summary>
        ///     Нужно ли отправить СМС в соответствии с временной зоной получателя.
        /// </summary>
        public bool UseRecepientTimeZone { get; set; }

        /// <summary>
        ///     Нужно ли отправить СМС в соответствии с временной зоной получателя.
        /// </summary>
        public bool UseRecipientTimeZone { get; set; }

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
