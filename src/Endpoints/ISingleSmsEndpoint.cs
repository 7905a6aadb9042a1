/*
 * Declares single SMS messages: fetch by id, page with filters, send one or many, and price a
 * message. The extended interface, declared before the base it extends, replaces each request
 * object with plain parameters that have defaults for paging, scheduling and time zone.
 */
using SelleVik.Zaldator.Api.Client.Requests;
using SelleVik.Zaldator.Api.Client.Responses;

using System;
using System.Collections.Generic;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    public interface ISingleSmsEndpointExtended : ISingleSmsEndpoint
    {
        /// <summary>
        /// By default this asks for 50 entries from offset 0, with no date bounds and empty sender
        /// and number filters.
        /// </summary>
        CollectionResponse<SingleSmsResponse> GetCollection(
            DateTime? startUtcDateTime = null,
            DateTime? endUtcDateTime = null,
            string senderId = "",
            string phoneNumber = "",
            uint limit = 50,
            uint offset = 0);

        SingleSmsCostResponse GetCost(string phoneNumber, string text);

        SingleSmsResponse Send(
            string phoneNumber,
            string text,
            string senderId,
            DateTime? sendDateTime = null,
            bool useRecipientTimeZone = false);

        /// <summary>
        /// Many numbers share one text and sender id, and the result is a dictionary of
        /// SingleSmsResponse keyed by string.
        /// </summary>
        Dictionary<string, SingleSmsResponse> SendMultiple(
            IEnumerable<string> phoneNumbers,
            string text,
            string senderId,
            DateTime? sendDateTime = null,
            bool useRecipientTimeZone = false);
    }

    public interface ISingleSmsEndpoint
    {
        SingleSmsResponse Get(string id);

        CollectionResponse<SingleSmsResponse> GetCollection(SingleSmsCollectionRequest request);

        SingleSmsResponse Send(SingleSmsRequest request);

        SingleSmsCostResponse GetCost(SingleSmsCostRequest request);

        /// <summary>
        /// Returns the same dictionary shape as the extended overload, built from
        /// SingleSmsMultipePostRequest.
        /// </summary>
        Dictionary<string, SingleSmsResponse> SendMultiple(
            SingleSmsMultipePostRequest request);
    }
}
