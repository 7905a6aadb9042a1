/*
 * Lists and registers sender e-mail addresses under the "emailAddresses" route. Listing sends only
 * paging values. Add posts the address and sender name and returns the reply as a plain string.
 */
using System.Collections.Specialized;
using System.Net.Http;
using SelleVik.Zaldator.Api.Client.Extensions;
using SelleVik.Zaldator.Api.Client.Models;
using SelleVik.Zaldator.Api.Client.Requests;
using SelleVik.Zaldator.Api.Client.Responses;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    public class EmailAddressesEndpoint : BaseEndpoint, IEmailAddressesEndpointExtended, IEmailAddressesEndpoint
    {
        public EmailAddressesEndpoint(HttpClient httpClient) : base(httpClient, "emailAddresses")
        {
        }

        public CollectionResponse<EmailAddress> GetCollection(CollectionRequest request)
        {
            var col = new NameValueCollection();
            // Only the paging values from the request are sent.
            col.AppendCollectionRequest(request);

            return GetCollectionResponse<EmailAddress>(col);
        }

        public CollectionResponse<EmailAddress> GetCollection(uint? offset = null, uint? limit = null)
        {
            // A null offset or limit is passed on unchanged, so any default is set by the
            // CollectionRequest constructor.
            var request = new CollectionRequest(offset, limit);

            return GetCollection(request);
        }

        public string Add(AddEmailAddressRequest request)
        {
            var resp = PostQueryTask(request);

            // The reply is read as a string rather than as a response object.
            return GetResponse<string>(resp);
        }

        public string Add(string emailAddress, string emailSenderName)
        {
            return Add(new AddEmailAddressRequest
            {
                EmailAddress = emailAddress,
                EmailSenderName = emailSenderName
            });
        }
    }
}
