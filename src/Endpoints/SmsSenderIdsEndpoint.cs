/*
 * Pages through SMS sender ids under the smsSenderIds path using the BaseEndpoint helpers. The
 * offset and limit overload wraps its values in a CollectionRequest and forwards to the request
 * overload, which turns that request into query parameters and reads each item back as a string.
 */
using SelleVik.Zaldator.Api.Client.Extensions;
using SelleVik.Zaldator.Api.Client.Requests;
using SelleVik.Zaldator.Api.Client.Responses;

using System.Collections.Specialized;
using System.Net.Http;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    public class SmsSenderIdsEndpoint : BaseEndpoint, ISmsSenderIdEndpointExtended
    {
        public SmsSenderIdsEndpoint(System.Net.Http.HttpClient httpClient)
            : base(httpClient, "smsSenderIds")
        {
        }

        /// <summary>
        /// Gets the collection.
        /// </summary>
        /// <returns>The collection.</returns>
        /// <param name="request">Request.</param>
        public CollectionResponse<string> GetCollection(CollectionRequest request)
        {
            // Starts from an empty collection, because this listing has no filters beyond paging.
            var parameters = new NameValueCollection();
            parameters.AppendCollectionRequest(request);

            // The generic argument is string, so each sender id comes back as a plain string and
            // not as a response object.
            return GetCollectionResponse<string>(parameters);
        }

        /// <summary>
        /// Gets the collection.
        /// </summary>
        /// <returns>The collection.</returns>
        /// <param name="offset">Offset.</param>
        /// <param name="limit">Limit.</param>
        public CollectionResponse<string> GetCollection(uint? offset = null, uint? limit = null)
        {
            // Null offset and limit go into the CollectionRequest constructor exactly as given.
            return GetCollection(new CollectionRequest(offset, limit));
        }
    }
}
