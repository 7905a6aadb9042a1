/*
 * Declares reading a contact by id and updating it from a ContactRequest; both return the
 * resulting ContactResponse.
 */
using SelleVik.Zaldator.Api.Client.Requests;
using SelleVik.Zaldator.Api.Client.Responses;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    public interface IContactEndpoint
    {
        ContactResponse Get(string id);

        ContactResponse Update(string id, ContactRequest request);
    }
}
