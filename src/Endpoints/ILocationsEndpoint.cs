/*
 * Declares one operation: listing locations filtered by a LocationCollectionRequest.
 */
using SelleVik.Zaldator.Api.Client.Requests;
using SelleVik.Zaldator.Api.Client.Responses;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    public interface ILocationsEndpoint
    {
        CollectionResponse<LocationResponse> GetCollection(LocationCollectionRequest request);
    }
}
