/*
 * Drives e-mail sendings under the "emailSendings" route. Callers can read sendings, list them,
 * create one from text templates, attach recipients, schedule it and ask for a cost estimate.
 * Every action on an existing sending takes its id, which goes into the path handed to
 * PostQueryTask. The long parameter list of Add only fills an AddEmailSendingRequestWithText for
 * the overload that posts it.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net.Http;
using SelleVik.Zaldator.Api.Client.Extensions;
using SelleVik.Zaldator.Api.Client.Requests;
using SelleVik.Zaldator.Api.Client.Responses;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    public class EmailSendingEndpoint : BaseEndpoint, IEmailSendingEndpointExtended, IEmailSendingEndpoint
    {
        
        public EmailSendingEndpoint(HttpClient httpClient) : base(httpClient, "emailSendings")
        {
        }

        public EmailSendingResponse Get(string id)
        {
            // An empty query is sent, and the id selects the sending.
            return GetResponse<EmailSendingResponse>(EmptyNameValueCollection, id);
        }

        public CollectionResponse<EmailSendingResponse> GetCollection(CollectionRequest request)
        {
            var col = new NameValueCollection();
            col.AppendCollectionRequest(request);

            return GetCollectionResponse<EmailSendingResponse>(col);
        }

        public CollectionResponse<EmailSendingResponse> GetCollection(uint? offset = null, uint? limit = null)
        {
            // A null offset or limit is passed on to CollectionRequest, which decides the
            // effective values.
            var request = new CollectionRequest(offset, limit);

            return GetCollection(request);
        }

        public EmailSendingResponse Add(AddEmailSendingRequestWithText request)
        {
            var resp = PostQueryTask(request);

            return GetResponse<EmailSendingResponse>(resp);
        }

        public EmailSendingResponse Add(string contactGroupId, string filterId, string senderName, string senderEmailAddress, string subjectTemplate, string bodyTemplate,
            string alternativeSubjectTemplate, string alternativeEmailBody, string unsubscribeText, string subscribeReason)
        {
            // alternativeEmailBody is stored in AlternativeBodyTemplate, so the parameter name and
            // the request field differ.
            return Add(new AddEmailSendingRequestWithText
            {
                AlternativeBodyTemplate = alternativeEmailBody,
                AlternativeSubjectTemplate = alternativeSubjectTemplate,
                BodyTemplate = bodyTemplate,
                ContactGroupId = contactGroupId,
                FilterId = filterId,
                SenderEmailAddress = senderEmailAddress,
                SubjectTemplate = subjectTemplate,
                UnsubscribeText = unsubscribeText,
                SubscribeReason = subscribeReason
            });
        }

        public void AddRecipients(string id, Dictionary<string, Dictionary<string, object>> request)
        {
            // The nested dictionary is the posted body, and "{id}/recipients" ties it to the
            // sending; any result is discarded.
            PostQueryTask(request, $"{id}/recipients");
        }

        public void Schedule(string id)
        {
            // Scheduling posts only the "{id}/schedule" path and returns nothing.
            PostQueryTask($"{id}/schedule");
        }

        public EmailSendingCostResponse GetCost(GetCostEmailSendingRequest request)
        {
            // The estimate is requested by POST to the "cost" sub-path, and the request body names
            // the group and the optional filter.
            var resp = PostQueryTask(request, "cost");

            return GetResponse<EmailSendingCostResponse>(resp);
        }

        public EmailSendingCostResponse GetCost(string contactGroupId, string filterId = "")
        {
            // With no filter, filterId is an empty string rather than null.
            return GetCost(new GetCostEmailSendingRequest {ContactGroupId = contactGroupId, FilterId = filterId});
        }
    }
}
