/*
 * Data shape for an automated e-mail set as the service returns it, linked to one contact group.
 */
using System.Collections.Generic;

namespace SelleVik.Zaldator.Api.Client.Responses
{
    public class AutomatedEmailSetResponse
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string ContactGroupId { get; set; }
        public string ContactGroupName { get; set; }
        /// <summary>
        /// The set can still name a group that has been removed.
        /// </summary>
        public bool ContactGroupIsRemoved { get; set; }
        public string FromAddress { get; set; }
        public bool IsActive { get; set; }
        public List<string> SubscriptionFormIds { get; set; }
    }
}
