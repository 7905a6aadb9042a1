/*
 * State of one single SMS: id, planned and delivery UTC times, status, sender, phone number, cost
 * and text.
 */
using System;

namespace SelleVik.Zaldator.Api.Client.Responses
{
    public class SingleSmsResponse
    {
        public string Id { get; set; }

        public DateTime PlannedUtcDateTime { get; set; }

        /// <summary>
        /// Nullable, unlike PlannedUtcDateTime, so it may be absent.
        /// </summary>
        public DateTime? DeliveryUtcDateTime { get; set; }

        public string Status { get; set; }

        public string SenderId { get; set; }

        public string PhoneNumber { get; set; }

        public decimal Cost { get; set; }

        public string Text { get; set; }
    }
}
