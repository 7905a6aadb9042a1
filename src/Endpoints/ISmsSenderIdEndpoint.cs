/*
 * Declares paging through SMS sender ids, which come back as plain strings. Paging goes through a
 * CollectionRequest or, in the extended interface, through nullable offset and limit.
 */
using SelleVik.Zaldator.Api.Client.Requests;
using SelleVik.Zaldator.Api.Client.Responses;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    public interface ISmsSenderIdEndpoint
    {
        CollectionResponse<string> GetCollection(CollectionRequest request);
    }

    public interface ISmsSenderIdEndpointExtended : ISmsSenderIdEndpoint
    {
        CollectionResponse<string> GetCollection(
            uint? offset = null,
            uint? limit = null);
    }
}
