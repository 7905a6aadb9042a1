/*
 * Data shape for an automatic SMS sending tied to a contact group and an event, with its schedule,
 * templates, price and delivery counters. SendType and OffsetType come from the Requests
 * namespace.
 */
using System;
using SelleVik.Zaldator.Api.Client.Requests;

namespace SelleVik.Zaldator.Api.Client.Responses
{
    public class AutoSmsSendingResponse
    {
        public string ContactGroupName { get; set; }

        public string ContactGroupId { get; set; }

        public string Status { get; set; }

        public string SmsSenderId { get; set; }

        public string Id { get; set; }

        public string Event { get; set; }

        public string SmsTemplate { get; set; }

        public string AlternativeSmsTemplate { get; set; }

        public decimal Price { get; set; }

        /// <summary>
        /// The counters come in pairs, whole messages and message segments, for both sent and
        /// delivered.
        /// </summary>
        public int MessageSegmentsDelivered { get; set; }

        public int MessagesDelivered { get; set; }

        public int MessageSegmentsSent { get; set; }
        
        public int MessagesSent { get; set; }
        
        public SendType SendType { get; set; }
        
        public TimeSpan SendTime { get; set; }
        
        /// <summary>
        /// Its meaning depends on SendTimeOffsetType.
        /// </summary>
        public int SendTimeOffset { get; set; }
        
        public OffsetType SendTimeOffsetType { get; set; }

        public bool UseRecipientTimeZone { get; set; }

        public bool MustTransliterate { get; set; }
    }
}
