/*
 * Holds receiver, segment and cost totals, either computed from messages or taken as given.
 */
using System.Collections.Generic;
using System.Linq;
using SelleVik.Zaldator.Api.Client.Models;
namespace SelleVik.Zaldator.Api.Client.Responses
{
    public class SmsSendingCostItem
    {
        public int TotalReceivers { get; private set; }

        public int TotalSegments { get; private set; }

        public decimal TotalCost { get; private set; }

        public SmsSendingCostItem(IEnumerable<SmsMessage> bodies, decimal segmentCost)
        {
            // Null bodies count as none, giving zero totals, and the list avoids enumerating the
            // sequence twice.
            var smsMessages = bodies == null ? new List<SmsMessage>() : bodies.ToList();
            TotalReceivers = smsMessages.Count;
            TotalSegments = smsMessages.Sum(b => b.SegmentsQuantity);
            // Cost is charged per segment, so messages of 2, 1 and 1 segments at 0.5 give 4
            // segments and a cost of 2.0.
            TotalCost = TotalSegments * segmentCost;
        }

        public SmsSendingCostItem(int totalReceivers, int totalSegments, decimal totalCost)
        {
            TotalReceivers = totalReceivers;
            TotalSegments = totalSegments;
            TotalCost = totalCost;
        }
    }
}
