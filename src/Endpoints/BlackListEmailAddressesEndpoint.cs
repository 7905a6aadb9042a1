/*
 * Wraps the "blackListEmailAddresses" resource. Each method turns its arguments into a query
 * collection or a request object and passes it to the BaseEndpoint helpers. Writes go through
 * PostQueryTask, and the result of that call is handed to GetResponse to produce the typed
 * response. The overloads with loose parameters only build the matching request object and
 * delegate to the overload that takes it, so each operation shapes its query or body in one place.
 */
using System;
using System.Net.Http;
using SelleVik.Zaldator.Api.Client.Extensions;
using SelleVik.Zaldator.Api.Client.Requests;
using SelleVik.Zaldator.Api.Client.Responses;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    public class BlackListEmailAddressesEndpoint : BaseEndpoint, IBlackListEmailAddressEndpointExtended,
        IBlackListEmailAddressesEndpoint
    {
        public BlackListEmailAddressesEndpoint(HttpClient httpClient) : base(httpClient, "blackListEmailAddresses")
        {
        }

        public BlackListEmailResponse Get(string email)
        {
            // No query parameters are sent; the address itself is the extra path argument that
            // selects the entry.
            return GetResponse<BlackListEmailResponse>(EmptyNameValueCollection, email);
        }

        public CollectionResponse<BlackListEmailResponse> GetCollection(DateTime? startUtcDateTime = null,
            DateTime? endUtcDateTime = null, string searchString = "", uint limit = 50, uint offset = 0)
        {
            // With the defaults this asks for the first 50 entries, starting at offset 0, with no
            // date bounds and an empty search string.
            return GetCollection(
                new BlackListEmailCollectionRequest
                {
                    EndUtcDateTime = endUtcDateTime,
                    Limit = limit,
                    Offset = offset,
                    SearchString = searchString,
                    StartUtcDateTime = startUtcDateTime
                });
        }

        public CollectionResponse<BlackListEmailResponse> GetCollection(BlackListEmailCollectionRequest request)
        {
            var collection = new System.Collections.Specialized.NameValueCollection
            {
                {"searchString", request.SearchString}
            };
            // Paging values are appended after searchString, and both nullable date bounds are
            // handed to AppendDateTime unchanged.
            collection.AppendCollectionRequest(request);
            collection.AppendDateTime("startUtcDateTime", request.StartUtcDateTime);
            collection.AppendDateTime("endUtcDateTime", request.EndUtcDateTime);

            return GetCollectionResponse<BlackListEmailResponse>(collection);
        }

        public BlackListEmailResponse Add(string email, string comments = "")
        {
            return Add(new AddBlackListEmailRequest {Email = email, Comments = comments});
        }

        public BlackListEmailResponse Add(AddBlackListEmailRequest request)
        {
            var resp = PostQueryTask(request);

            return GetResponse<BlackListEmailResponse>(resp);
        }

        public BlackListEmailResponse Update(string email, string comments)
        {
            return Update(email, new UpdateBlackListEmailRequest {Comments = comments});
        }

        public BlackListEmailResponse Update(string email, UpdateBlackListEmailRequest request)
        {
            // The address goes in with the request, so the update targets that blacklist entry and
            // the body carries only the new comments.
            var resp = PostQueryTask(request, email);

            return GetResponse<BlackListEmailResponse>(resp);
        }

        public void Delete(string email)
        {
            // Deletion is a POST whose only argument is the "{email}/delete" path, and whatever
            // PostQueryTask returns is discarded.
            PostQueryTask($"{email}/delete");
        }
    }
}
