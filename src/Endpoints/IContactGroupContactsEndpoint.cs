/*
 * Declares work on the contacts of one contact group, where id names the group: paged search,
 * adding a contact and removing one. The extended interface adds a flattened query overload and
 * Add overloads that take column data as dictionaries of strings or of objects.
 */
using System.Collections.Generic;

using SelleVik.Zaldator.Api.Client.Models;
using SelleVik.Zaldator.Api.Client.Requests;
using SelleVik.Zaldator.Api.Client.Responses;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    public interface IContactGroupContactsEndpoint
    {
        CollectionResponse<ContactResponse> GetCollection(
            string id,
            ContactGroupContactsRequest request);

        ContactResponse Add(string id, ContactRequest request);

        /// <summary>
        /// id selects the group and contactId selects the contact to remove from it.
        /// </summary>
        void Delete(string id, string contactId);
    }

    public interface IContactGroupContactsEndpointExtended : IContactGroupContactsEndpoint
    {
        CollectionResponse<ContactResponse> GetCollection(
            string id,
            string searchQuery = "",
            string orderBy = "",
            OrderDestination orderDestination = OrderDestination.ASC,
            uint? offset = null,
            uint? limit = null);

        ContactResponse Add(string id, IDictionary<string, string> data);

        ContactResponse Add(string id, IDictionary<string, object> data);
    }
}
