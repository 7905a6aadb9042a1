/*
 * Result of a cost check; private setters keep the values fixed after construction.
 */
namespace SelleVik.Zaldator.Api.Client.Responses
{
    public class AdditionalServiceCostResponse
    {
        public AdditionalServiceCostResponse(decimal cost, decimal initialBalance)
        {
            Cost = cost;
            InitialBalance = initialBalance;
            // Equal amounts count as sufficient: cost 10 against balance 10 gives true.
            BalanceSufficient = cost <= initialBalance;
        }

        public decimal Cost { get; private set; }

        public decimal InitialBalance { get; private set; }

        public bool BalanceSufficient { get; private set; }

    }
}
