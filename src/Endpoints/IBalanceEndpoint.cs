/*
 * Declares reading the account balance as a decimal and listing payments page by page through a
 * CollectionRequest.
 */
using SelleVik.Zaldator.Api.Client.Requests;
using SelleVik.Zaldator.Api.Client.Responses;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    public interface IBalanceEndpoint
    {
        decimal GetBalance();

        CollectionResponse<PaymentResponse> GetPayments(CollectionRequest request);
    }
}
