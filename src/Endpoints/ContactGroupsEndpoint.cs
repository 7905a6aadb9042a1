/*
 * Client for the "contactGroups" resource, covering lookup, paged search, create, rename and
 * delete. Both Get and GetCollection turn three boolean include flags into query values that
 * control which extra sections the response carries. Add and Update post the same options request
 * type, and Update adds the group id. The parameter-list overloads all default the include flags
 * to false and delegate to the request-object overloads.
 */
using System.Collections.Specialized;
using System.Net.Http;
using SelleVik.Zaldator.Api.Client.Extensions;
using SelleVik.Zaldator.Api.Client.Models;
using SelleVik.Zaldator.Api.Client.Requests;
using SelleVik.Zaldator.Api.Client.Responses;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    public class ContactGroupsEndpoint : BaseEndpoint, IContactGroupsEndpointExtended, IContactGroupsEndpoint
    {
        public ContactGroupsEndpoint(HttpClient httpClient) : base(httpClient, "contactGroups")
        {
        }

        public ContactGroupResponse Get(string id, ContactGroupRequest request)
        {
            // bool.ToString produces "True" or "False", and that text is what goes into the query.
            var parameters = new NameValueCollection
            {
                {"includeColumns", request.IncludeColumns.ToString()},
                {"includeFilters", request.IncludeFilters.ToString()},
                {"includeStatistics", request.IncludeStatistics.ToString()}
            };
            // The id is the path argument, and the flags travel as query values.
            return GetResponse<ContactGroupResponse>(parameters, id);
        }

        public ContactGroupResponse Get(string id, bool includeStatistics = false, bool includeFilters = false,
            bool includeColumns = false)
        {
            return Get(id,
                new ContactGroupRequest
                {
                    IncludeColumns = includeColumns,
                    IncludeFilters = includeFilters,
                    IncludeStatistics = includeStatistics
                });
        }

        public CollectionResponse<ContactGroupResponse> GetCollection(ContactGroupCollectionRequest request)
        {
            // searchQuery and the include flags are written first, and the paging values are
            // appended by AppendCollectionRequest.
            var parameters = new NameValueCollection
            {
                {"searchQuery", request.SearchQuery},
                {"includeColumns", request.IncludeColumns.ToString()},
                {"includeFilters", request.IncludeFilters.ToString()},
                {"includeStatistics", request.IncludeStatistics.ToString()}
            };
            parameters.AppendCollectionRequest(request);
            // GetResponse is given the full collection type here, instead of the
            // GetCollectionResponse helper that other endpoints use.
            return GetResponse<CollectionResponse<ContactGroupResponse>>(parameters);
        }

        public CollectionResponse<ContactGroupResponse> GetCollection(string searchQuery = "", bool includeStatistics = false,
            bool includeFilters = false, bool includeColumns = false, uint offset = 0, uint limit = 50)
        {
            // With the defaults this returns the first 50 groups with no extra sections and no
            // search filter.
            return GetCollection(new ContactGroupCollectionRequest
            {
                IncludeColumns = includeColumns,
                IncludeFilters = includeFilters,
                IncludeStatistics = includeStatistics,
                SearchQuery = searchQuery,
                Limit = limit,
                Offset = offset
            });
        }

        

        public ContactGroupResponse Add(ContactGroupOptionsRequest request)
        {
            var resp = PostQueryTask(request);

            return GetResponse<ContactGroupResponse>(resp);
        }

        public ContactGroupResponse Add(string name)
        {
            // Creating a group needs only a name; every other option keeps the default of
            // ContactGroupOptionsRequest.
            return Add(new ContactGroupOptionsRequest {Name = name});
        }

        public ContactGroupResponse Update(string id, ContactGroupOptionsRequest request)
        {
            // The id is passed along with the request, so the options are applied to that group.
            var resp = PostQueryTask(request, id);

            return GetResponse<ContactGroupResponse>(resp);
        }

        public ContactGroupResponse Update(string id, string name)
        {
            return Update(id, new ContactGroupOptionsRequest() {Name = name});
        }



        public void Delete(string id)
        {
            // Posts to "{id}/delete" under the base route and discards the result.
            PostQueryTask($"{id}/delete");
        }
    }
}
