/*
 * Manages bulk SMS sendings over an HttpClient using the BaseEndpoint helpers under the
 * smsSendings path. Reads pass query parameters to GetResponse or GetCollectionResponse. Add and
 * GetCost hand a request to PostQueryTask and pass the task to GetResponse to get the typed
 * result. The flattened overloads of GetCollection, Add and GetCost only build the request object
 * and forward to the request-based method, so all HTTP work sits in the request-based methods.
 */
using SelleVik.Zaldator.Api.Client.Extensions;
using SelleVik.Zaldator.Api.Client.Requests;
using SelleVik.Zaldator.Api.Client.Responses;

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net.Http;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    public partial class SmsSendingsEndpoint : BaseEndpoint, ISmsSendingEndpointExtended
    {
        public SmsSendingsEndpoint(System.Net.Http.HttpClient httpClient)
            : base(httpClient, "smsSendings")
        {
        }

        public SmsSendingResponse Get(string id)
        {
            // Fetches by id, passing EmptyNameValueCollection as the query argument.
            return GetResponse<SmsSendingResponse>(EmptyNameValueCollection, id);
        }

        public CollectionResponse<SmsSendingResponse> GetCollection(CollectionRequest request)
        {
            var parameters = new NameValueCollection();
            // Only paging values are added, because this listing has no other filters.
            parameters.AppendCollectionRequest(request);

            return GetCollectionResponse<SmsSendingResponse>(parameters);
        }

        public CollectionResponse<SmsSendingResponse> GetCollection(uint? offset = null, uint? limit = null)
        {
            // Null offset and limit go into CollectionRequest exactly as given.
            var request = new CollectionRequest(offset, limit);
            return GetCollection(request);
        }

        public SmsSendingResponse Add(SmsSendingPostRequest request)
        {
            // No sub-path is passed here; the reply is read back as an SmsSendingResponse.
            var task = PostQueryTask(request);
            var result = GetResponse<SmsSendingResponse>(task);

            return result;
        }

        public SmsSendingResponse Add(
            string contactGroupId,
            string smsTemplate,
            string alternativeSmsTemplate,
            bool transliterate,
            string filterId,
            string smsSenderId,
            DateTime sendDateTime,
            bool useRecipientTimeZone)
        {
            // All eight arguments map one to one onto SmsSendingPostRequest. Because sendDateTime
            // is a non-nullable DateTime here, every sending built through this overload carries a
            // send time.
            return Add(
                new SmsSendingPostRequest
                {
                    ContactGroupId = contactGroupId,
                    SmsTemplate = smsTemplate,
                    AlternativeSmsTemplate = alternativeSmsTemplate,
                    Transliterate = transliterate,
                    FilterId = filterId,
                    SmsSenderId = smsSenderId,
                    SendDateTime = sendDateTime,
                    UseRecipientTimeZone = useRecipientTimeZone
                });
        }

        public void AddRecipients(string id, Dictionary<string, Dictionary<string, object>> request)
        {
            // Posts the dictionary under the sub-path id/recipients, for example 42/recipients for
            // id 42. Unlike Add, the task is not passed to GetResponse, so no result is read back.
            PostQueryTask(request, $"{id}/recipients");
        }

        public SmsCostResponse GetCost(SmsSendingCostRequest request)
        {
            // Posted under the cost sub-path and read back as an SmsCostResponse.
            var task = PostQueryTask(request, "cost");
            var result = GetResponse<SmsCostResponse>(task);

            return result;
        }

        public SmsCostResponse GetCost(
            string contactGroupId,
            string smsTemplate,
            string alternativeSmsTemplate,
            bool transliterate,
            string filterId)
        {
            // Takes the same fields as Add minus the sender id and send time, and forwards them to
            // GetCost(SmsSendingCostRequest).
            return GetCost(
                new SmsSendingCostRequest
                {
                    ContactGroupId = contactGroupId,
                    SmsTemplate = smsTemplate,
                    AlternativeSmsTemplate = alternativeSmsTemplate,
                    Transliterate = transliterate,
                    FilterId = filterId
                });
        }
    }
}
