/*
 * Manages sub-accounts, each addressed by login, under the subAccounts path using the BaseEndpoint
 * helpers. Get and the listings read with query parameters. Add and Update post a request object
 * and read back a SubAccountResponse. Lock, Unlock and Delete pass only a login-based string to
 * PostQueryTask and read nothing back. Create and the flattened Update convert an AccessRights
 * value with GetAccessRightsArray before forwarding to the request-based methods.
 */
using SelleVik.Zaldator.Api.Client.Extensions;
using SelleVik.Zaldator.Api.Client.Models;
using SelleVik.Zaldator.Api.Client.Requests;
using SelleVik.Zaldator.Api.Client.Responses;

using System.Collections.Specialized;
using System.Net.Http;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    public class SubAccountsEndpoint : BaseEndpoint, ISubAccountsEndpointExtended
    {
        public SubAccountsEndpoint(System.Net.Http.HttpClient httpClient)
            : base(httpClient, "subAccounts")
        {
        }

        public SubAccountResponse Get(string login)
        {
            // The login takes the place of an id as the second argument to GetResponse, with
            // EmptyNameValueCollection as the query.
            return GetResponse<SubAccountResponse>(EmptyNameValueCollection, login);
        }

        public CollectionResponse<SubAccountResponse> GetCollection(
            uint? offset = null,
            uint? limit = null)
        {
            // Null offset and limit go into CollectionRequest exactly as given.
            var request = new CollectionRequest(offset, limit);
            return GetCollection(request);
        }

        public CollectionResponse<SubAccountResponse> GetCollection(CollectionRequest request)
        {
            // Only paging values are added, because sub-account listings have no other filters
            // here.
            var parameters = new NameValueCollection();
            parameters.AppendCollectionRequest(request);

            return GetCollectionResponse<SubAccountResponse>(parameters);
        }

        public SubAccountResponse Add(SubAccountRequest request)
        {
            var task = PostQueryTask(request);
            var result = GetResponse<SubAccountResponse>(task);

            return result;
        }

        public SubAccountResponse Create(
            string login,
            string email,
            string password,
            string fullName,
            AccessRights accessRights,
            string position)
        {
            // Create is the flattened form of Add. The AccessRights value becomes an array through
            // GetAccessRightsArray before it is stored in the request.
            return Add(
                new SubAccountRequest
                {
                    AccessRights = accessRights.GetAccessRightsArray(),
                    Email = email,
                    FullName = fullName,
                    Login = login,
                    Password = password,
                    Position = position
                });
        }

        public SubAccountResponse Update(string login, UpdateSubAccountRequest request)
        {
            // Update uses the login alone as the sub-path, for example ops1 for login ops1, with
            // no suffix after it.
            var task = PostQueryTask(request, login);
            var result = GetResponse<SubAccountResponse>(task);

            return result;
        }

        public SubAccountResponse Update(
            string login,
            string email,
            string fullName,
            AccessRights accessRights,
            string position)
        {
            // Unlike Create, neither a password nor the login goes into UpdateSubAccountRequest;
            // the login only selects the sub-path.
            return Update(
                login,
                new UpdateSubAccountRequest
                {
                    AccessRights = accessRights.GetAccessRightsArray(),
                    Email = email,
                    FullName = fullName,
                    Position = position
                });
        }

        public void Lock(string login)
        {
            // Passes only a string such as ops1/lock to PostQueryTask. The task is not passed to
            // GetResponse, so no reply is read.
            PostQueryTask($"{login}/lock");
        }

        public void Unlock(string login)
        {
            // Mirrors Lock but uses the unlock suffix, for example ops1/unlock.
            PostQueryTask($"{login}/unlock");
        }

        public void Delete(string login)
        {
            // Delete goes through PostQueryTask with the delete suffix, just like Lock and Unlock,
            // rather than through a separate delete helper.
            PostQueryTask($"{login}/delete");
        }
    }
}
