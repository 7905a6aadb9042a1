/*
 * Manages the columns of a contact group, addressed by group id and by the column's integer index.
 * Two format templates build the list route and the single-column route. Get, Add, Update and
 * GetCollection use them, and Delete builds the same shape inline. The loose-parameter Add and
 * Update overloads only fill request objects for the overloads that post them.
 */
using System;
using System.Collections.Specialized;
using System.Net.Http;
using SelleVik.Zaldator.Api.Client.Models;
using SelleVik.Zaldator.Api.Client.Requests;
using SelleVik.Zaldator.Api.Client.Responses;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    public class ContactGroupsColumnsEndpoint : BaseEndpoint, IContactGroupsColumnsEndpointExtended,
        IContactGroupsColumnsEndpoint
    {
        /// <summary>
        /// List route; {0} is the contact group id.
        /// </summary>
        private const string BaseEndpointUrlFormat = "contactGroups/{0}/columns";

        /// <summary>
        /// Single-column route; {0} is the group id and {1} is the column index.
        /// </summary>
        private const string EndpointUrlFormat = "contactGroups/{0}/columns/{1}";

        public ContactGroupsColumnsEndpoint(HttpClient httpClient) : base(httpClient, BaseEndpointUrlFormat)
        {
        }

        public CollectionResponse<ContactGroupColumnResponse> GetCollection(string id)
        {
            var resp = GetQueryTask(new NameValueCollection(), string.Format(BaseEndpointUrlFormat, id));

            return GetResponse<CollectionResponse<ContactGroupColumnResponse>>(resp);
        }

        public ContactGroupColumnResponse Get(string id, int index)
        {
            // Besides appearing in the path, the group id is also sent as an "id" query value.
            var values = new NameValueCollection
            {
                {"id", id}
            };
            // For id "7" and index 2 the path becomes "contactGroups/7/columns/2".
            var resp = GetQueryTask(values, string.Format(EndpointUrlFormat, id, index));

            return GetResponse<ContactGroupColumnResponse>(resp);
        }

        public ContactGroupColumnResponse Add(string id, AddContactGroupColumnRequest request)
        {
            // New columns are posted to the list route rather than the single-column route.
            var resp = PostQueryTask(string.Format(BaseEndpointUrlFormat, id), request);

            return GetResponse<ContactGroupColumnResponse>(resp);
        }

        public ContactGroupColumnResponse Add(string id, string title, DataColumnType type, int? index = null)
        {
            // A null index is passed through as is, so the request carries no position.
            return Add(id, new AddContactGroupColumnRequest
            {
                Index = index,
                Title = title,
                Type = type
            });
        }

        public ContactGroupColumnResponse Update(string id, int index, UpdateContactGroupColumnRequest request)
        {
            var resp = PostQueryTask(string.Format(EndpointUrlFormat, id, index), request);

            return GetResponse<ContactGroupColumnResponse>(resp);
        }

        public ContactGroupColumnResponse Update(string id, int index, string title, int? newIndex = null)
        {
            // The existing index picks the column in the path, and newIndex, when given, goes into
            // the body.
            return Update(id, index, new UpdateContactGroupColumnRequest {Index = newIndex, Title = title});
        }

        public ContactGroupColumnResponse Update(string id, int index, int newIndex)
        {
            // Only Index is set, so Title keeps its default value in the request.
            return Update(id, index, new UpdateContactGroupColumnRequest {Index = newIndex});
        }

        public void Delete(string id, int index)
        {
            // An empty object is posted, and the column is named entirely by the path.
            PostQueryTask($"contactGroups/{id}/columns/{index}/delete", new object());
        }
    }
}
