/*
 * Declares bulk email sendings: get, page, create from an AddEmailSendingRequestWithText, attach
 * recipients, schedule and estimate cost. The extended interface flattens the listing, the create
 * and the cost request into plain parameters.
 */
using SelleVik.Zaldator.Api.Client.Requests;
using SelleVik.Zaldator.Api.Client.Responses;

using System.Collections.Generic;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    public interface IEmailSendingEndpoint
    {
        EmailSendingResponse Get(string id);

        CollectionResponse<EmailSendingResponse> GetCollection(CollectionRequest request);

        EmailSendingResponse Add(AddEmailSendingRequestWithText request);

        /// <summary>
        /// Recipients map an outer string key to a dictionary of named values, and nothing is
        /// returned.
        /// </summary>
        void AddRecipients(string id, Dictionary<string, Dictionary<string, object>> request);

        void Schedule(string id);

        EmailSendingCostResponse GetCost(GetCostEmailSendingRequest request);
    }

    public interface IEmailSendingEndpointExtended : IEmailSendingEndpoint
    {
        CollectionResponse<EmailSendingResponse> GetCollection(
            uint? offset = null,
            uint? limit = null);

        /// <summary>
        /// The flattened create takes the contact group, filter, sender, the subject and body
        /// templates with their alternatives, and the unsubscribe and subscribe texts.
        /// </summary>
        EmailSendingResponse Add(
            string contactGroupId,
            string filterId,
            string senderName,
            string senderEmailAddress,
            string subjectTemplate,
            string bodyTemplate,
            string alternativeSubjectTemplate,
            string alternativeEmailBody,
            string unsubscribeText,
            string subscribeReason);

        /// <summary>
        /// filterId defaults to an empty string, so only contactGroupId is required.
        /// </summary>
        EmailSendingCostResponse GetCost(string contactGroupId, string filterId = "");
    }
}
