/*
 * Implements the single SMS contract over an HttpClient, using the BaseEndpoint helpers under the
 * singleSms base path. Each convenience overload builds the matching request object and forwards
 * to its request-based twin, so query and body building happen in one place. Reads pass query
 * parameters to GetResponse or GetCollectionResponse. Sends and cost checks hand the request to
 * PostQueryTask, optionally with the sub-path multiple or cost, and then pass the task to
 * GetResponse to get the typed result.
 */
using SelleVik.Zaldator.Api.Client.Extensions;
using SelleVik.Zaldator.Api.Client.Requests;
using SelleVik.Zaldator.Api.Client.Responses;

using System;
using System.Collections.Generic;
using System.Net.Http;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    public class SingleSmsEndpoint : BaseEndpoint, ISingleSmsEndpointExtended
    {
        /// <summary>
        /// This base path is passed to BaseEndpoint; the other endpoint classes here pass theirs as
        /// a literal instead.
        /// </summary>
        public const string BaseEndpointUrl = "singleSms";

        /// <summary>
        /// Keeps no state of its own; the client and the base path both go to BaseEndpoint.
        /// </summary>
        public SingleSmsEndpoint(System.Net.Http.HttpClient httpClient)
            : base(httpClient, BaseEndpointUrl)
        {
        }

        public SingleSmsResponse Get(string id)
        {
            // Reuses the shared EmptyNameValueCollection field rather than building a new
            // collection, and passes id as the second argument to GetResponse.
            return GetResponse<SingleSmsResponse>(EmptyNameValueCollection, id);
        }

        public CollectionResponse<SingleSmsResponse> GetCollection(
            DateTime? startUtcDateTime = null,
            DateTime? endUtcDateTime = null,
            string senderId = "",
            string phoneNumber = "",
            uint limit = 50,
            uint offset = 0)
        {
            // Copies every argument, defaults included, into a SingleSmsCollectionRequest and
            // returns what the request overload returns.
            return GetCollection(
                new SingleSmsCollectionRequest
                {
                    StartUtcDateTime = startUtcDateTime,
                    EndUtcDateTime = endUtcDateTime,
                    SenderId = senderId,
                    PhoneNumber = phoneNumber,
                    Limit = limit,
                    Offset = offset
                });
        }

        public CollectionResponse<SingleSmsResponse> GetCollection(SingleSmsCollectionRequest request)
        {
            // Both filters are always added, even when they are empty strings from the flattened
            // overload's defaults.
            var parameters = new System.Collections.Specialized.NameValueCollection
            {
                { "senderId", request.SenderId },
                { "phoneNumber", request.PhoneNumber }
            };

            // AppendCollectionRequest is the same extension that every collection call in these
            // endpoint classes uses.
            parameters.AppendCollectionRequest(request);
            // The nullable bounds go to AppendDateTime unchanged, so a null start or end is
            // handled inside that extension.
            parameters.AppendDateTime("startUtcDateTime", request.StartUtcDateTime);

            parameters.AppendDateTime("endUtcDateTime", request.EndUtcDateTime);

            // Unlike Get, no id is passed here, only the built parameters.
            return GetCollectionResponse<SingleSmsResponse>(parameters);
        }

        public SingleSmsResponse Send(SingleSmsRequest request)
        {
            // Send passes no sub-path, while SendMultiple and GetCost pass multiple and cost.
            var task = PostQueryTask(request);
            // The task from PostQueryTask goes straight to GetResponse, which yields the typed
            // SingleSmsResponse.
            var result = GetResponse<SingleSmsResponse>(task);

            return result;
        }

        public SingleSmsResponse Send(
            string phoneNumber,
            string text,
            string senderId,
            DateTime? sendDateTime = null,
            bool useRecipientTimeZone = false)
        {
            // Builds a SingleSmsRequest from the arguments and returns the result of
            // Send(SingleSmsRequest) unchanged.
            return Send(
                new SingleSmsRequest
                {
                    PhoneNumber = phoneNumber,
                    SendDateTime = sendDateTime,
                    SenderId = senderId,
                    Text = text,
                    UseRecipientTimeZone = useRecipientTimeZone
                });
        }

        public Dictionary<string, SingleSmsResponse> SendMultiple(SingleSmsMultipePostRequest request)
        {
            // Posted under the multiple sub-path, so the reply is read as a dictionary rather than
            // as a single response.
            var task = PostQueryTask(request, "multiple");
            var result = GetResponse<Dictionary<string, SingleSmsResponse>>(task);

            return result;
        }

        public Dictionary<string, SingleSmsResponse> SendMultiple(
            IEnumerable<string> phoneNumbers,
            string text,
            string senderId,
            DateTime? sendDateTime = null,
            bool useRecipientTimeZone = false)
        {
            // phoneNumbers is assigned by reference and is neither enumerated nor copied here, so
            // an empty or lazy sequence passes through untouched.
            return SendMultiple(
                new SingleSmsMultipePostRequest
                {
                    PhoneNumbers = phoneNumbers,
                    SendDateTime = sendDateTime,
                    SenderId = senderId,
                    Text = text,
                    UseRecipientTimeZone = useRecipientTimeZone
                });
        }

        /// <summary>
        /// Only the number and text go into the SingleSmsCostRequest; the sender id and send time
        /// play no part in pricing here.
        /// </summary>
        public SingleSmsCostResponse GetCost(string phoneNumber, string text)
        {
            return GetCost(
                new SingleSmsCostRequest
                {
                    PhoneNumber = phoneNumber,
                    Text = text
                });
        }

        public SingleSmsCostResponse GetCost(SingleSmsCostRequest request)
        {
            // Cost goes through PostQueryTask with the cost sub-path, not through the
            // query-parameter read used by Get, so it carries the whole request object.
            var task = PostQueryTask(request, "cost");
            var result = GetResponse<SingleSmsCostResponse>(task);

            return result;
        }
    }
}
