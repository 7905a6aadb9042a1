/*
 * Declares sending one email from a request object, plus an extended overload that takes the
 * subject, body and both addresses as strings.
 */
using SelleVik.Zaldator.Api.Client.Requests;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    public interface ISingleEmailEndpoint
    {
        void Send(SingleEmailRequest request);
    }

    public interface ISingleEmailEndpointExtended : ISingleEmailEndpoint
    {
        void Send(string subject, string body, string fromAddress, string toAddress);
    }
}
