/*
 * Builds an SMS cost estimate from per-operator tariffs and the messages to send. Messages are
 * grouped by segment count and priced per operator, those prices are summed for each tariffed
 * operator, and the operator sums make the grand total.
 */
using System.Collections.Generic;
using System.Linq;
using SelleVik.Zaldator.Api.Client.Models;
namespace SelleVik.Zaldator.Api.Client.Responses
{
    public class SmsCostResponse
    {
        public IDictionary<MobileOperator, decimal> OperatorTariffs { get; private set; }

        public IList<SmsSendingCostForSegmentCount> SegmentCountCosts { get; private set; } 

        public IDictionary<MobileOperator, SmsSendingCostItem> OperatorTotals { get; private set; }

        public SmsSendingCostItem Total { get; private set; }

        public bool BalanceSufficient { get; private set; }

        public bool DealerBalanceSufficient { get; private set; }

        public SmsCostResponse(IDictionary<MobileOperator, decimal> operatorTariffs, IList<SmsMessage> bodies, bool balanceSufficient, bool dealerBalanceSufficient)
        {
            OperatorTariffs = operatorTariffs;
            // Example: tariffs A=2 and B=3 with messages A(1 segment), A(2) and B(1) give group 1
            // with A cost 2 and B cost 3, and group 2 with A cost 4. The totals are A 2 receivers,
            // 3 segments, cost 6; B 1, 1, 3; overall 3, 4, 9.
            SegmentCountCosts = bodies.GroupBy(b => b.SegmentsQuantity).Select(bySegmentCount => new SmsSendingCostForSegmentCount(bySegmentCount.Key, bySegmentCount, operatorTariffs)).ToList();
            // This iterates tariff keys, not message operators. A tariffed operator with no
            // messages gets zeros, and an untariffed operator's messages, priced at 0, appear in
            // SegmentCountCosts but never in OperatorTotals or Total.
            OperatorTotals = operatorTariffs.Keys
                .Select(o =>
                {
                    var operatorCosts = SegmentCountCosts.Where(c => c.OperatorCosts.ContainsKey(o)).Select(c => c.OperatorCosts[o]).ToList();
                    var totalBodies = operatorCosts.Sum(c => c.TotalReceivers);
                    var totalSegments = operatorCosts.Sum(c => c.TotalSegments);
                    var totalCost = operatorCosts.Sum(c => c.TotalCost);
                    return new KeyValuePair<MobileOperator, SmsSendingCostItem>(o, new SmsSendingCostItem(totalBodies, totalSegments, totalCost));
                })
                .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
            Total = new SmsSendingCostItem(OperatorTotals.Values.Sum(t => t.TotalReceivers), OperatorTotals.Values.Sum(t => t.TotalSegments), OperatorTotals.Values.Sum(t => t.TotalCost));
            BalanceSufficient = balanceSufficient;
            DealerBalanceSufficient = dealerBalanceSufficient;
        }
    }
}
