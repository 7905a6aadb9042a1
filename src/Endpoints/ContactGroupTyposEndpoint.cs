/*
 * Reads and acts on typo entries that belong to one contact group. The base route is a template
 * with a group placeholder, so every method here builds its full path from the group id it
 * receives. Reads go through GetQueryTask or GetResponse. Approve and Custom post through
 * PostQueryTask and return nothing.
 */
using System.Collections.Specialized;
using System.Net.Http;
using SelleVik.Zaldator.Api.Client.Extensions;
using SelleVik.Zaldator.Api.Client.Models;
using SelleVik.Zaldator.Api.Client.Requests;
using SelleVik.Zaldator.Api.Client.Responses;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    public class ContactGroupTyposEndpoint : BaseEndpoint, IContactGroupTyposEndpointExtended, IContactGroupTyposEndpoint
    {
        public ContactGroupTyposEndpoint(HttpClient httpClient) : base(httpClient, "contactGroups/{0}/typos")
        {
        }

        public CollectionResponse<TypoResponse> GetCollection(string groupId, SearchableCollectionRequest request)
        {
            var col = new NameValueCollection();
            
            // Only the searchable paging and ordering fields are sent; this endpoint adds no query
            // values of its own.
            col.AppendSearchableCollectionRequest(request);
            // The template is filled here, e.g. a groupId of "42" gives "contactGroups/42/typos".
            var resp = GetQueryTask(col, string.Format("contactGroups/{0}/typos", groupId));

            return GetResponse<CollectionResponse<TypoResponse>>(resp);
        }

        public CollectionResponse<TypoResponse> GetCollection(string groupId, string searchQuery = "", string orderBy = "",
            OrderDestination orderDestination = OrderDestination.ASC, uint? offset = null, uint? limit = null)
        {
            // A null offset becomes 0 and a null limit becomes 50, and the ordering defaults to
            // ascending with an empty orderBy.
            return GetCollection(groupId, new SearchableCollectionRequest
            {
                Limit = limit ?? 50,
                Offset = offset ?? 0,
                OrderBy = orderBy,
                OrderDestination = orderDestination,
                SearchQuery = searchQuery
            });
        }

        public TypoResponse Get(string id, string groupId)
        {
            return GetResponse<TypoResponse>($"contactGroups/{groupId}/typos/{id}");
        }

        public void Approve(string id, string groupId)
        {
            // An empty object is posted as the body, because the action is fully named by the
            // path.
            PostQueryTask($"contactGroups/{groupId}/typos/{id}/approve", new object());
        }

        public void Custom(string id, string groupId, ApproveTypoWithCustomCorrectionRequest request)
        {
            // Unlike Approve, this posts the caller's correction request as the body.
            PostQueryTask($"contactGroups/{groupId}/typos/{id}/custom", request);
        }
    }
}
