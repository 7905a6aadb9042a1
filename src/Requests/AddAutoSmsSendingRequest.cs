/*
 * Carries the settings for creating an automatic SMS sending: the contact group and optional
 * filter, when to send, the sender, the message templates and time-zone options. The fields are
 * checked through data-annotation attributes.
 */
using System;
using System.ComponentModel.DataAnnotations;
namespace SelleVik.Zaldator.Api.Client.Requests
{
    public class AddAutoSmsSendingRequest
    {
        [Required]
        public string ContactGroupId { get; set; }

        public string FilterId { get; set; }

        public string Event { get; set; }

        /// <summary>
        /// TimeSpan is a value type, so [Required] cannot reject an unset value, and an omitted
        /// SendTime stays TimeSpan.Zero.
        /// </summary>
        [Required]
        public TimeSpan SendTime { get; set; }

        [Required]
        public SendType SendType { get; set; }

        [Required]
        public string SmsSenderId { get; set; }

        /// <summary>
        /// [StringLength(800)] caps both templates at 800 characters but accepts null, so only
        /// [Required] forces SmsTemplate to be present.
        /// </summary>
        [Required]
        [StringLength(800)]
        public string SmsTemplate { get; set; }

        [StringLength(800)]
        public string AlternativeSmsTemplate { get; set; }

        public RussianTimeZone LocalTimeZone { get; set; }

        public bool UseRecepientTimeZone { get; set; }

        public bool UseRecipientTimeZone { get; set; }

        public bool MustTransliterate { get; set; }    

        public int SendTimeOffset { get; set; }

        public OffsetType SendTimeOffsetType { get; set; }

        public DateTime? StartingFromDate { get; set; }
    }
}
