/*
 * Prices one segment-count group of messages by splitting it per mobile operator and costing each
 * subgroup at that operator's tariff.
 */
using System.Collections.Generic;
using System.Linq;
using SelleVik.Zaldator.Api.Client.Models;
namespace SelleVik.Zaldator.Api.Client.Responses
{
    public class SmsSendingCostForSegmentCount
    {
        public int SegmentCount { get; private set; }

        public IDictionary<MobileOperator, SmsSendingCostItem> OperatorCosts { get; private set; }

        public SmsSendingCostForSegmentCount(int segmentCount, IEnumerable<SmsMessage> bodies, IDictionary<MobileOperator, decimal> tariffs)
        {
            SegmentCount = segmentCount;
            // An operator missing from tariffs is costed at 0. The segmentCount argument is stored
            // as given and is not checked against the messages.
            OperatorCosts = bodies
                .GroupBy(b => b.MobileOperator)
                .Select(o => new KeyValuePair<MobileOperator, SmsSendingCostItem>(o.Key, new SmsSendingCostItem(o, tariffs.ContainsKey(o.Key) ? tariffs[o.Key] : 0)))
                .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
        }
    }
}
