/*
 * Sends one e-mail by posting a SingleEmailRequest to the "singleEmail" route. The overload with
 * four strings only builds that request.
 */
using System.Net.Http;
using SelleVik.Zaldator.Api.Client.Requests;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    public class SingleEmailEndpoint : BaseEndpoint, ISingleEmailEndpointExtended, ISingleEmailEndpoint
    {
        /// <summary>
        /// Public, so other code can refer to the same route text.
        /// </summary>
        public const string BaseEndpointUrl = "singleEmail";

        public SingleEmailEndpoint(HttpClient httpClient) : base(httpClient, BaseEndpointUrl)
        {
        }

        public void Send(SingleEmailRequest request)
        {
            // The result of the post is not read, so Send gives back nothing about the outcome.
            PostQueryTask(request);
        }

        public void Send(string subject, string body, string fromAddress, string toAddress)
        {
            Send(new SingleEmailRequest
            {
                Subject = subject,
                Body = body,
                FromAddress = fromAddress,
                ToAddress = toAddress
            });
        }
    }
}
