using System;

namespace SelleVik.Zaldator.Api.Client.Requests
{
    /// <summary>
    ///     Модель параметров для отправки рассылки СМС.
    /// </summary>
    public class SmsSendingPostRequest : SmsSendingCostRequest
    {
        /// <summary>
        ///     Дата отправки.
        /// </summary>
        public DateTime SendDateTime { get; set; }

        /// <summary>
        ///     Нужно ли отправить СМС в соответствии с временной зоной получателя.
        /// </summary>
        public bool UseRecepientTimeZone { get; set; }

        /// <summary>
        ///     Нужно ли отправить СМС в соответствии с временной зоной получателя.
        /// </summary>
        public bool UseRecipientTimeZone { get; set; }

        /// <summary>
        ///     Отложить начало рассылки, пока на аккаунте не будет необходимого количества средств.
        /// </summary>
        public bool PostponeScheduling { get; set; }
    }
}
