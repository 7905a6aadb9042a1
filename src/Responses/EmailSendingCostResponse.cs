/*
 * Total cost of an e-mail sending together with the account balance.
 */
namespace SelleVik.Zaldator.Api.Client.Responses
{
    public class EmailSendingCostResponse
    {
        public decimal TotalCost { get; set; }

        public decimal Balance { get; set; }
    }
}
