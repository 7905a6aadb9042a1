using System.ComponentModel.DataAnnotations;
using SelleVik.Zaldator.Api.Client.Models;

namespace SelleVik.Zaldator.Api.Client.Requests
{
    /// <summary>
    ///     Модель параметров для расчёта стоимости рассылки СМС.
    /// </summary>
    public class SmsSendingCostRequest
    {
        /// <summary>
        ///     Идентификатор группы получателей.
        /// </summary>
        public string ContactGroupId { get; set; }

        /// <summary>
        ///     Идентификатор фильтра получателей.
        /// </summary>
        public string FilterId { get; set; }

        /// <summary>
        ///     Количество отправляемых СМС для рассылки.
        /// </summary>
        public int? CountLimit { get; set; }

        /// <summary>
        ///     Поле для сортировки.
        /// </summary>
        [StringLength(30, MinimumLength = 1)]
        public string OrderBy { get; set; }

        /// <summary>
        ///     Направление сортировки.
        /// </summary>
        public OrderDestination? OrderDestination { get; set; }

        /// <summary>
        ///     Продолжение рассылки.
        /// </summary>
        public string ContinueSending { get; set; }

        /// <summary>
        ///     Шаблон СМС.
        /// </summary>
        [Required]
        [StringLength(800)]
        public string SmsTemplate { get; set; }

        /// <summary>
        ///     Альтернативный шаблон СМС, используемый, когда у контакта отсутствуют значения полей шаблона.
        /// </summary>
        [StringLength(800)]
        public string AlternativeSmsTemplate { get; set; }

        /// <summary>
        ///     Транслит вместо кириллицы.
        /// </summary>
        public bool Transliterate { get; set; }

        /// <summary>
        ///     Отправитель СМС.
        /// </summary>
        [Required]
        public string SmsSenderId { get; set; }
    }
}
