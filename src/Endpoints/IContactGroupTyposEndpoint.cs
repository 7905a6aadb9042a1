/*
 * Declares typo handling for a contact group: listing, fetching, approving a typo, or approving it
 * with a custom correction. Every member except the listing needs both the typo id and the
 * groupId.
 */
using SelleVik.Zaldator.Api.Client.Models;
using SelleVik.Zaldator.Api.Client.Requests;
using SelleVik.Zaldator.Api.Client.Responses;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    public interface IContactGroupTyposEndpoint
    {
        CollectionResponse<TypoResponse> GetCollection(string groupId, SearchableCollectionRequest request);

        TypoResponse Get(string id, string groupId);

        void Approve(string id, string groupId);

        /// <summary>
        /// Unlike Approve, this carries its correction in an
        /// ApproveTypoWithCustomCorrectionRequest.
        /// </summary>
        void Custom(string id, string groupId, ApproveTypoWithCustomCorrectionRequest request);
    }

    public interface IContactGroupTyposEndpointExtended : IContactGroupTyposEndpoint
    {
        CollectionResponse<TypoResponse> GetCollection(
            string groupId,
            string searchQuery = "",
            string orderBy = "",
            OrderDestination orderDestination = OrderDestination.ASC,
            uint? offset = null,
            uint? limit = null);
    }
}
