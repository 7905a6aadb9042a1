/*
 * Manages scheduled automatic SMS sendings under the "autoSmsSendings" route. Reads use GET,
 * fetching either one item by id or a page chosen by limit and offset. Creating, changing status
 * and rescheduling use POST with a JSON body. Every request blocks and throws on a non-success
 * status before any JSON is deserialized.
 */
using System.Collections.Specialized;
using SelleVik.Zaldator.Api.Client.Requests;
using SelleVik.Zaldator.Api.Client.Responses;
using SelleVik.Zaldator.Api.Client.Extensions;

using System.Net.Http;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    public class AutoSmsSendingsEndpoint : BaseEndpoint, IAutoSmsSendingsEndpointExtended
    {
        public AutoSmsSendingsEndpoint(HttpClient httpClient) : base(httpClient, "autoSmsSendings")
        {

        }

        /// <inheritdoc />
        public AutoSmsSendingResponse Get(string id)
        {
            // When id is null or whitespace, the GET goes to the bare "/autoSmsSendings" route
            // instead of an item path.
            return GetResponse<AutoSmsSendingResponse>(EmptyNameValueCollection, id);
        }

        /// <inheritdoc />
        public CollectionResponse<AutoSmsSendingResponse> GetCollection(uint? offset = default(uint?), uint? limit = default(uint?))
        {
            var request = new CollectionRequest(offset, limit);

            return GetCollection(request);
        }

        /// <inheritdoc />
        public CollectionResponse<AutoSmsSendingResponse> GetCollection(CollectionRequest request)
        {
            var query = new NameValueCollection();
            // Adds "limit" and then "offset" as invariant-culture strings.
            query.AppendCollectionRequest(request);
            return GetCollectionResponse<AutoSmsSendingResponse>(query);
        }

        public AutoSmsSendingResponse Add(AddAutoSmsSendingRequest request)
        {
            var task = PostQueryTask(request);
            return GetResponse<AutoSmsSendingResponse>(task);
        }

        public void ChangeStatus(string id, AutoSmsSendingStatusChangeRequest status)
        {
            // Posts to "/autoSmsSendings/{id}". The response body is never read, so only a failed
            // status reports anything.
            PostQueryTask(status, id);
        }

        public AutoSmsSendingResponse ChangeTime(string id, AutoSmsSendingRescheduleRequest sendTime)
        {
            var task = PostQueryTask(sendTime, $"{id}/reschedule");
            return GetResponse<AutoSmsSendingResponse>(task);
        }
    }
}
