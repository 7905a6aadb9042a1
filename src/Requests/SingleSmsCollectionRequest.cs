using System;
using System.ComponentModel.DataAnnotations;

namespace SelleVik.Zaldator.Api.Client.Requests
{
    /// <summary>
    ///     Модель параметров для получения списка отправленных СМС с явным указанием отправителя.
    /// </summary>
    public class SingleSmsCollectionRequest : CollectionRequest
    {
        /// <summary>
        ///     Начальная дата (в UTC).
        /// </summary>
        public DateTime? StartUtcDateTime { get; set; }

        /// <summary>
        ///     Конечная дата (в UTC).
        /// </summary>
        public DateTime? EndUtcDateTime { get; set; }

        /// <summary>
        ///     Идентификатор отправителя, по которому необходимо отфильтровать СМС.
        /// </summary>
        [StringLength(15)]
        public string SenderId { get; set; }

        /// <summary>
        ///     Телефонный номер получателя, на который отправлялась СМС.
        /// </summary>
        [StringLength(15)]
        public string PhoneNumber { get; set; }
    }
}
