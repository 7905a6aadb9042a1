/*
 * Pages through locations under the "locations" route, filtered by a search query; the result is
 * mapped to a collection of LocationResponse.
 */
using System.Collections.Specialized;
using System.Net.Http;
using SelleVik.Zaldator.Api.Client.Extensions;
using SelleVik.Zaldator.Api.Client.Requests;
using SelleVik.Zaldator.Api.Client.Responses;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    public class LocationsEndpoint : BaseEndpoint, ILocationsEndpoint
    {
        public LocationsEndpoint(HttpClient httpClient) : base(httpClient, "locations")
        {
        }

        public CollectionResponse<LocationResponse> GetCollection(LocationCollectionRequest request)
        {
            var filters = new NameValueCollection
            {
                {"searchQuery",  request.SearchQuery}
            };
            // The paging values are appended after searchQuery, so both go out in the same query
            // collection.
            filters.AppendCollectionRequest(request);

            return GetResponse<CollectionResponse<LocationResponse>>(filters);
        }
    }
}
