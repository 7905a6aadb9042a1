/*
 * One blacklisted e-mail address, with the UTC time it was added, a reason and comments.
 */
using System;

namespace SelleVik.Zaldator.Api.Client.Responses
{
    public class BlackListEmailResponse
    {
        public string Email { get; set; }

        public DateTime UtcDateAdded { get; set; }

        public string Comments { get; set; }

        public string Reason { get; set; }
    }
}
