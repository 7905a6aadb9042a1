/*
 * Declares sub-account management keyed by login: single fetch, paged listing through a
 * CollectionRequest, create and update that return the account, and lock, unlock and delete that
 * return nothing.
 */
using SelleVik.Zaldator.Api.Client.Requests;
using SelleVik.Zaldator.Api.Client.Responses;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    public interface ISubAccountsEndpoint
    {
        SubAccountResponse Get(string login);

        CollectionResponse<SubAccountResponse> GetCollection(CollectionRequest request);

        SubAccountResponse Add(SubAccountRequest request);

        SubAccountResponse Update(string login, UpdateSubAccountRequest request);

        void Lock(string login);

        void Unlock(string login);

        void Delete(string login);
    }
}
