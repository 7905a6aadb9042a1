/*
 * Declares listing email addresses as EmailAddress models and adding one. Add returns a string
 * rather than a response object.
 */
using SelleVik.Zaldator.Api.Client.Models;
using SelleVik.Zaldator.Api.Client.Requests;
using SelleVik.Zaldator.Api.Client.Responses;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    public interface IEmailAddressesEndpoint
    {
        CollectionResponse<EmailAddress> GetCollection(CollectionRequest request);

        string Add(AddEmailAddressRequest request);
    }

    public interface IEmailAddressesEndpointExtended : IEmailAddressesEndpoint
    {
        /// <summary>
        /// Takes the address and its sender name directly instead of an AddEmailAddressRequest.
        /// </summary>
        string Add(string emailAddress, string emailSenderName);

        CollectionResponse<EmailAddress> GetCollection(
            uint? offset = null,
            uint? limit = null);
    }
}
