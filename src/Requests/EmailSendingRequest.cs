using System;
using System.ComponentModel.DataAnnotations;
using SelleVik.Zaldator.Api.Client.Models;
namespace SelleVik.Zaldator.Api.Client.Requests
{
    public class GetCostEmailSendingRequest
    {
        /// <summary>
        /// Из какого содержимого списка будем отправлять. Если не указан, то отправляем на всё содержимое списка контактов.
        /// </summary>
        public string ContactGroupId { get; set; }

        public string FilterId { get; set; }

        /// <summary>
        /// На сколько приложений мы ограничим отправку. Если не указан, то нет ограничений по количеству.
        /// </summary>
        public int? CountLimit { get; set; }

        /// <summary>
        /// Если отправка была приостановлена или остановлена, то необходимо указать Id этой отправки, то есть выполнить продолжение, чтобы отправить по тем контактам где не было отправки.
        /// </summary>
        public string ContinueSending { get; set; }
    }

    public class AddEmailSendingRequest : GetCostEmailSendingRequest
    {
        /// <summary>
        /// Дата и время, когда нужно начать производить отправку Email сообщений. Если время не указать, то отправку начнёт сразу после того, как будут поставлены в очередь все сообщения.
        /// </summary>
        public DateTime? SendDateTime { get; set; }

        /// <summary>
        /// Email адрес отправителя.
        /// </summary>
        [Required]
        public string SenderEmailAddress { get; set; }

        /// <summary>
        /// Сортируем сначала по полю заказа, затем по полю JSON если тип содержимого "Список контактов". Если не указан, то отправку идёт по порядку их добавления.
        /// </summary>
        [StringLength(30, MinimumLength = 1)]
        public string OrderBy { get; set; }

        /// <summary>
        /// Направление сортировки Asc - по ворастанию, Desc убывающие. Если не указать, то Asc.
        /// </summary>
        public OrderDestination? OrderDestination { get; set; }

         /// <summary>
         /// Если на странице присутствует $unsubscribe() макрос, то на его месте будет отображён переданный в этом параметре текст.
         /// </summary>
         public string UnsubscribeText { get; set; }

        /// <summary>
        /// Текст объяснения для получения уведомления о том, почему получатель получил это письмо.
        /// </summary>
        public string SubscribeReason { get; set; }

        /// <summary>
        /// Если письмо будет открыто, то на его месте будет отображён указанный в этом параметре текст.
        /// </summary>
        public string WebVersionText { get; set; }    

        /// <summary>
        /// Этот параметр позволяет отсрочить расчёт отправки письма, так как для каждого контакта будет формироваться отдельное HTML тело, а это затратная задача.
        /// </summary>
        public bool PostponeScheduling { get; set; }

        public bool UseOwnUnsubscribeService { get; set; }

        /// <summary>
        /// По умолчанию отслеживается всегда когда ссылка открывается.
        /// </summary>
        public bool DoNotTrackOpened { get; set; }

        /// <summary>
        /// По умолчанию отслеживается всегда если ссылка была кликнута.
        /// </summary>
        public bool DoNotTrackClicked { get; set; }

        /// <summary>
        /// По умолчанию системные ссылки имеют сине-голубой цвет, это убрать нельзя, но можно переопределить в свойстве LinkTags, чтобы отображать ссылки чёрным цветом.
        /// </summary>
        public bool? DisableSystemLinksDefaultStyle { get; set; }    

        /// <summary>
        /// Метки, которые добавляют к тегу &lt;a&gt;: Ключ это атрибут, значение - его значение.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> LinkTags { get; set; }
    }

    public class AddEmailSendingRequestWithText : AddEmailSendingRequest
    {
        /// <summary>
        /// Тема письма, которую будут видеть получатели.
        /// </summary>
        public string SubjectTemplate { get; set; }

        /// <summary>
        /// Форматированный текст письма - может содержать HTML теги.
        /// </summary>
        public string BodyTemplate { get; set; }

        /// <summary>
        /// Тема письма, на случай, если original отправка на форматированный текст привела к неудаче.
        /// </summary>
        public string AlternativeSubjectTemplate { get; set; }

        /// <summary>
        /// Неформатированный текст письма - не должен содержать HTML теги.
        /// </summary>
        public string AlternativeBodyTemplate { get; set; }
    }
}
