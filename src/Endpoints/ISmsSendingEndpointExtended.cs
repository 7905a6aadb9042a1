/*
 * Extends the SMS sending contract with paged listing, scheduling a sending and estimating its
 * cost. GetCost takes the same group, template, alternative template, transliteration and filter
 * arguments as Add, but no sender, send time or time-zone flag.
 */
using System;
using SelleVik.Zaldator.Api.Client.Responses;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    public interface ISmsSendingEndpointExtended: ISmsSendingEndpoint
    {
        /// <summary>
        /// Both paging bounds are optional, and null leaves the choice to the implementation.
        /// </summary>
        CollectionResponse<SmsSendingResponse> GetCollection(uint? offset = null, uint? limit = null);

        SmsSendingResponse Add(
            string contactGroupId,
            string smsTemplate,
            string alternativeSmsTemplate,
            bool transliterate,
            string filterId,
            string smsSenderId,
            DateTime sendDateTime,
            bool useRecipientTimeZone);

        SmsCostResponse GetCost(
            string contactGroupId,
            string smsTemplate,
            string alternativeSmsTemplate,
            bool transliterate,
            string filterId);
    }
}
