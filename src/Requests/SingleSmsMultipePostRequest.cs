using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SelleVik.Zaldator.Api.Client.Requests
{
    /// <summary>
    ///     Модель параметров для отправки СМС с явным указанием отправителя для нескольких получателей.
    /// </summary>
    public class SingleSmsMultipePostRequest
    {
        /// <summary>
        ///     Телефонные номера получателей, на которые нужно отправить СМС.
        /// </summary>
        [Required]
        public IEnumerable<string> PhoneNumbers { get; set; }

        /// <summary>
        ///     см. <seealso cref="SingleSmsCostRequest.Text"/>.
        /// </summary>
        [Required]
        [StringLength(800)]
        public string Text { get; set; }

        /// <summary>
        ///     см. <seealso cref="SingleSmsCostRequest.SenderId"/>.
        /// </summary>
        [Required]
        public string SenderId { get; set; }

        /// <summary>
        ///     см. <seealso cref="SingleSmsRequest.SendDateTime"/>.
        /// </summary>
        public DateTime? SendDateTime { get; set; }

        /// <summary>
        ///     см. <seealso cref="SingleSmsRequest.UseRecepientTimeZone"/>.
        /// </summary>
        public bool UseRecepientTimeZone { get; set; }

        /// <summary>
        ///     см. <seealso cref="SingleSmsRequest.UseRecipientTimeZone"/>.
        /// </summary>
        public bool UseRecipientTimeZone { get; set; }
    }
}
