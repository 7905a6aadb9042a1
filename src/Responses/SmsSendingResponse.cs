/*
 * Data shape for a bulk SMS sending to a contact group. It holds the templates, sender, creation
 * and send times, contact filters, price, delivery counters and transliteration flag.
 */
using System;
using System.Collections.Generic;
using SelleVik.Zaldator.Api.Client.Models;

namespace SelleVik.Zaldator.Api.Client.Responses
{
    public class SmsSendingResponse
    {
        public bool UseRecipientTimeZone { get; set; }

        public string SmsTemplate { get; set; }

        public string AlternativeSmsTemplate { get; set; }

        public string SmsSenderId { get; set; }

        public DateTime CreatedDate { get; set; }

        public string ContactGroupId { get; set; }

        public DateTime SendDateTime { get; set; }

        public string Id { get; set; }

        public string ContactGroupName { get; set; }

        public IEnumerable<ContactsFilter> ContactFilters { get; set; }

        public decimal Price { get; set; }

        /// <summary>
        /// Sent and delivered counts come in message and segment pairs, while undelivered and
        /// unsubscribed have only one total each.
        /// </summary>
        public int MessagesSent { get; set; }

        public int MessageSegmentsSent { get; set; }

        public int MessagesDelivered { get; set; }

        public int MessageSegmentsDelivered { get; set; }

        public int MessagesUnDelivered { get; set; }

        public int TotalUnsubscribed { get; set; }

        public bool Transliterate { get; set; }
    }
}
