/*
 * Mirrors the e-mail blacklist client for the "blackListPhoneNumbers" resource, with the phone
 * number as the key. Reads build a NameValueCollection of query values and call GetResponse or
 * GetCollectionResponse. Writes send a request object through PostQueryTask and map the returned
 * value with GetResponse. The parameter-list overloads exist only to fill in the request objects,
 * so the query names and route shapes are defined once per operation.
 */
using System;
using System.Net.Http;
using SelleVik.Zaldator.Api.Client.Extensions;
using SelleVik.Zaldator.Api.Client.Requests;
using SelleVik.Zaldator.Api.Client.Responses;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    public class BlackListPhoneNumberEndpoint : BaseEndpoint, IBlackListPhoneNumberEndpointExtended,
        IBlackListPhoneNumbersEndpoint
    {
        public BlackListPhoneNumberEndpoint(HttpClient httpClient) : base(httpClient, "blackListPhoneNumbers")
        {
        }

        public BlackListPhoneNumberResponse Get(string phoneNumber)
        {
            // An empty query is sent, and the phone number is passed as the path argument that
            // picks the entry.
            return GetResponse<BlackListPhoneNumberResponse>(EmptyNameValueCollection, phoneNumber);
        }

        public CollectionResponse<BlackListPhoneNumberResponse> GetCollection(DateTime? startUtcDateTime = null,
            DateTime? endUtcDateTime = null, string searchString = "", uint limit = 50, uint offset = 0)
        {
            // Unset arguments give offset 0, limit 50, an empty search string and no start or end
            // date.
            return GetCollection(new BlackListPhoneNumberCollectionRequest
            {
                EndUtcDateTime = endUtcDateTime,
                Limit = limit,
                Offset = offset,
                SearchString = searchString,
                StartUtcDateTime = startUtcDateTime
            });
        }

        public CollectionResponse<BlackListPhoneNumberResponse> GetCollection(BlackListPhoneNumberCollectionRequest request)
        {
            var collection = new System.Collections.Specialized.NameValueCollection
            {
                {"searchString", request.SearchString}
            };
            // The paging fields are appended after searchString, and the two optional UTC bounds
            // follow as separate named values.
            collection.AppendCollectionRequest(request);
            collection.AppendDateTime("startUtcDateTime", request.StartUtcDateTime);
            collection.AppendDateTime("endUtcDateTime", request.EndUtcDateTime);

            return GetCollectionResponse<BlackListPhoneNumberResponse>(collection);
        }

        public BlackListPhoneNumberResponse Add(string phoneNumber, string comments = "")
        {
            // A missing comment defaults to an empty string rather than null.
            return Add(new AddBlackListPhoneNumberRequest {PhoneNumber = phoneNumber, Comments = comments});
        }

        public BlackListPhoneNumberResponse Add(AddBlackListPhoneNumberRequest request)
        {
            var resp = PostQueryTask(request);

            return GetResponse<BlackListPhoneNumberResponse>(resp);
        }

        public BlackListPhoneNumberResponse Update(string phoneNumber, string comments)
        {
            return Update(phoneNumber, new UpdateBlackListPhoneNumberRequest {Comments = comments});
        }

        public BlackListPhoneNumberResponse Update(string phoneNumber, UpdateBlackListPhoneNumberRequest request)
        {
            // The number is passed next to the request, so only the comments in the body change
            // for that entry.
            var resp = PostQueryTask(request, phoneNumber);

            return GetResponse<BlackListPhoneNumberResponse>(resp);
        }

        public void Delete(string phoneNumber)
        {
            // Delete posts to "{phoneNumber}/delete" and ignores any result.
            PostQueryTask($"{phoneNumber}/delete");
        }
    }
}
