/*
 * Serves contacts under two route families. Single contacts are read, updated and deleted by id
 * under the "contacts" base route, while listing, adding and the two-id delete use explicit
 * "contactGroups/{groupId}/contacts" paths. Contact data is a string dictionary. The object-valued
 * overloads convert each value to text, then reuse the string overloads, which wrap the data in a
 * ContactRequest.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net.Http;
using SelleVik.Zaldator.Api.Client.Extensions;
using SelleVik.Zaldator.Api.Client.Models;
using SelleVik.Zaldator.Api.Client.Requests;
using SelleVik.Zaldator.Api.Client.Responses;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    public class ContactsEndpoint : BaseEndpoint,
        IContactsEndpointExtended,
        IContactEndpoint,
        IContactGroupContactsEndpointExtended,
        IContactGroupContactsEndpoint
    {
        public ContactsEndpoint(HttpClient httpClient) : base(httpClient, "contacts")
        {
        }

        public ContactResponse Get(string id)
        {
            return GetResponse<ContactResponse>(EmptyNameValueCollection, id);
        }

        public ContactResponse Update(string id, ContactRequest request)
        {
            // The id is passed together with the request, so the data replaces the values of that
            // contact.
            var resp = PostQueryTask(request, id);

            return GetResponse<ContactResponse>(resp);
        }

        public CollectionResponse<ContactResponse> GetCollection(string groupId, string searchQuery = "", string orderBy = "",
            OrderDestination orderDestination = OrderDestination.ASC, uint? offset = null, uint? limit = null)
        {
            // A null offset becomes 0 and a null limit becomes 50, and the ordering defaults to
            // ascending.
            return GetCollection(groupId, new ContactGroupContactsRequest
            {
                Limit = limit ?? 50,
                Offset = offset ?? 0,
                OrderBy = orderBy,
                OrderDestination = orderDestination,
                SearchQuery = searchQuery
            });
        }

        public CollectionResponse<ContactResponse> GetCollection(string groupId, ContactGroupContactsRequest request)
        {
            var col = new NameValueCollection();

            col.AppendSearchableCollectionRequest(request);
            // Listing is scoped to the group by building the path from groupId rather than using
            // the base route.
            var resp = GetQueryTask(col, $"contactGroups/{groupId}/contacts");

            return GetResponse<CollectionResponse<ContactResponse>>(resp);
        }

        public ContactResponse Add(string groupId, ContactRequest request)
        {
            // New contacts are posted into the group's contacts path, so they always belong to the
            // given group.
            var resp = PostQueryTask($"contactGroups/{groupId}/contacts", request);

            return GetResponse<ContactResponse>(resp);
        }

        public ContactResponse Add(string groupId, IDictionary<string, string> data)
        {
            return Add(groupId, new ContactRequest {Data = data});
        }

        public ContactResponse Add(string groupId, IDictionary<string, object> data)
        {
            // Each value becomes its ToString text, e.g. 5 becomes "5" and true becomes "True".
            // Keys come from a dictionary, so Add cannot meet duplicates.
            var converted = new Dictionary<string, string>();

            foreach (var pair in data)
            {
                converted.Add(pair.Key, pair.Value.ToString());
            }

            return Add(groupId, converted);
        }

        public ContactResponse Update(string id, IDictionary<string, string> data)
        {
            var request = new ContactRequest {Data = data};

            return Update(id, request);
        }

        public ContactResponse Update(string id, IDictionary<string, object> data)
        {
            // The same conversion as in Add runs here, then the string overload builds the
            // ContactRequest.
            var converted = new Dictionary<string, string>();

            foreach (var pair in data)
            {
                converted.Add(pair.Key, pair.Value.ToString());
            }

            return Update(id, converted);
        }

        public void Delete(string id)
        {
            // Deletes by contact id under the base route, using the path "{id}/delete".
            PostQueryTask($"{id}/delete");
        }

        public void Delete(string id, string contactId)
        {
            // Here the first argument is the group id, and the contact is removed through the
            // group-scoped path with an empty body.
            PostQueryTask($"contactGroups/{id}/contacts/{contactId}/delete", new object());
        }
    }
}
