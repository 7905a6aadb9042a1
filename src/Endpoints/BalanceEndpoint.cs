/*
 * Reads the account balance, payment history and tariffs from the "balance" route. GetBalance goes
 * through the base GET helper and deserializes the body as a bare decimal. The other reads call
 * GetAsync directly, block on Result and check the status before deserializing. The offset/limit
 * overload of GetPayments defaults to offset 0 and limit 50.
 */
using System.Collections.Specialized;
using System.Net.Http;
using SelleVik.Zaldator.Api.Client.Requests;
using SelleVik.Zaldator.Api.Client.Responses;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    public class BalanceEndpoint : BaseEndpoint, IBalanceEndpoint
    {
        public BalanceEndpoint(HttpClient httpClient)
            : base(httpClient, "balance")
        {
        }

        /// <inheritdoc />
        public decimal GetBalance()
        {
            return GetResponse<decimal>(new NameValueCollection());
        }

        /// <inheritdoc />
        public CollectionResponse<PaymentResponse> GetPayments(CollectionRequest request)
        {
            // With Limit 50 and Offset 0, this yields "/balance/payments?limit=50&offset=0".
            var url = $"{EndpointUri}/payments?{GetCollectionQueryString(request)}";
            var task = HttpClient.GetAsync(url);
            // Throws on a non-success status, so an error body is never deserialized as a payment
            // page.
            task.Result.EnsureSuccessStatusCode();
            return GetResponse<CollectionResponse<PaymentResponse>>(task);
        }

        /// <inheritdoc />
        public CollectionResponse<PaymentResponse> GetPayments(uint? offset = 0, uint? limit = 50)
        {
            return GetPayments(new CollectionRequest(offset, limit));
        }

        /// <inheritdoc />
        public TariffResponse GetTariff()
        {
            var task = HttpClient.GetAsync($"{EndpointUri}/tariff");
            task.Result.EnsureSuccessStatusCode();
            return GetResponse<TariffResponse>(task);
        }

        /// <inheritdoc />
        public CollectionResponse<TariffResponse> GetTariffs()
        {
            var task = HttpClient.GetAsync($"{EndpointUri}/tariffs");
            task.Result.EnsureSuccessStatusCode();
            return GetResponse<CollectionResponse<TariffResponse>>(task);
        }
    }
}
