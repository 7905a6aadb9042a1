/*
 * Shapes for a single contact and for the result of adding many contacts at once.
 */
using System.Collections.Generic;

namespace SelleVik.Zaldator.Api.Client.Responses
{
    public class ContactResponse
    {
        /// <summary>
        /// Contact field values are keyed by string, and each value is typed only as object, so
        /// callers must cast.
        /// </summary>
        public IDictionary<string, object> Data { get; set; }

        public bool PhoneNumberInBlackList { get; set; }

        public bool EmailInBlackList { get; set; }

        public bool EmailConfirmedBySubscriptionForm { get; set; }

        public string Id { get; set; }
    }

    public class AddMultipleContactsResponse
    {
        public int SucceededCount { get; set; }

        public int FailedCount { get; set; }
    }
}
