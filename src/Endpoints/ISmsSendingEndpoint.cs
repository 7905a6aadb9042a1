/*
 * Declares bulk SMS sendings: get by id, page, create, attach recipients and estimate cost.
 * Recipient data maps each string key to a dictionary of named values.
 */
using SelleVik.Zaldator.Api.Client.Requests;
using SelleVik.Zaldator.Api.Client.Responses;

using System.Collections.Generic;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    public interface ISmsSendingEndpoint
    {
        SmsSendingResponse Get(string id);

        CollectionResponse<SmsSendingResponse> GetCollection(CollectionRequest request);

        SmsSendingResponse Add(SmsSendingPostRequest request);

        void AddRecipients(string id, Dictionary<string, Dictionary<string, object>> request);

        SmsCostResponse GetCost(SmsSendingCostRequest request);
    }
}
