/*
 * Data shape for a bulk e-mail sending. It holds the sender, the subject and body templates with
 * their alternatives, the target contact group, delivery counters, price and start time.
 */
using System;

namespace SelleVik.Zaldator.Api.Client.Responses
{
    public class EmailSendingResponse
    {
        public string SendingId { get; set; }

        public string SenderAddress { get; set; }

        public string SubjectTemplate { get; set; }
        
        public string AlternativeSubjectTemplate { get; set; }

        public string BodyTemplate { get; set; }
        
        public string AlternativeBodyTemplate { get; set; }

        public string ContactGroupName { get; set; }

        public string ContactGroupId { get; set; }

        /// <summary>
        /// Each counter is a separate integer, and nothing in this class ties them to one another.
        /// </summary>
        public int TotalSentCount { get; set; }

        public int TotalDeliveredCount { get; set; }

        public int TotalBouncedCount { get; set; }

        public int TotalSpammedCount { get; set; }

        public int TotalOpenedCount { get; set; }

        public decimal Price { get; set; }

        public DateTime DateOfStart { get; set; }
    }
}
