/*
 * Declares the contract for auto SMS sendings: fetch one by id, page through them, add one, change
 * its status and change its send time.
 */
using SelleVik.Zaldator.Api.Client.Requests;
using SelleVik.Zaldator.Api.Client.Responses;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    public interface IAutoSmsSendingsEndpoint
    {
        AutoSmsSendingResponse Get(string id);

        CollectionResponse<AutoSmsSendingResponse> GetCollection(CollectionRequest request);

        AutoSmsSendingResponse Add(AddAutoSmsSendingRequest request);

        void ChangeStatus(string id, AutoSmsSendingStatusChangeRequest status);

        AutoSmsSendingResponse ChangeTime(string id, AutoSmsSendingRescheduleRequest sendTime);
    }

    public interface IAutoSmsSendingsEndpointExtended : IAutoSmsSendingsEndpoint
    {
        /// <summary>
        /// Replaces the CollectionRequest parameter with optional offset and limit, both null by
        /// default.
        /// </summary>
        CollectionResponse<AutoSmsSendingResponse> GetCollection(
            uint? offset = null,
            uint? limit = null);
    }
}
