/*
 * Declares contact group access: get, page, add, update and delete. The base members take request
 * objects; the extended interface replaces them with flags and plain values.
 */
using SelleVik.Zaldator.Api.Client.Requests;
using SelleVik.Zaldator.Api.Client.Responses;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    public interface IContactGroupsEndpoint
    {
        ContactGroupResponse Get(string id, ContactGroupRequest request);

        CollectionResponse<ContactGroupResponse> GetCollection(
            ContactGroupCollectionRequest request);

        ContactGroupResponse Add(ContactGroupOptionsRequest request);

        ContactGroupResponse Update(string id, ContactGroupOptionsRequest request);

        void Delete(string id);
    }

    public interface IContactGroupsEndpointExtended : IContactGroupsEndpoint
    {
        /// <summary>
        /// The statistics, filters and columns flags all default to false, so a plain call asks for
        /// none of them.
        /// </summary>
        ContactGroupResponse Get(
            string id,
            bool includeStatistics = false,
            bool includeFilters = false,
            bool includeColumns = false);

        /// <summary>
        /// Unlike most extended listings here, offset and limit are not nullable; they default to 0
        /// and 50.
        /// </summary>
        CollectionResponse<ContactGroupResponse> GetCollection(
            string searchQuery = "",
            bool includeStatistics = false,
            bool includeFilters = false,
            bool includeColumns = false,
            uint offset = 0,
            uint limit = 50);

        /// <summary>
        /// Add and Update here take only a name, whereas the base versions take a
        /// ContactGroupOptionsRequest.
        /// </summary>
        ContactGroupResponse Add(string name);

        ContactGroupResponse Update(string id, string name);
    }
}
