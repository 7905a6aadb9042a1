/*
 * One blacklisted phone number, with the UTC time it was added, a reason and comments.
 */
using System;

namespace SelleVik.Zaldator.Api.Client.Responses
{
    public class BlackListPhoneNumberResponse
    {
        public string PhoneNumber { get; set; }

        public DateTime UtcDateAdded { get; set; }

        public string Comments { get; set; }

        public string Reason { get; set; }
    }
}
