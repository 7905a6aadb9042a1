/*
 * Extends the contact contract with Update overloads that take the contact's data as a dictionary
 * of string values or of object values.
 */
using System.Collections.Generic;

using SelleVik.Zaldator.Api.Client.Responses;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    public interface IContactsEndpointExtended : IContactEndpoint
    {
        ContactResponse Update(string id, IDictionary<string, string> data);

        ContactResponse Update(string id, IDictionary<string, object> data);
    }
}
