/*
 * Data shape for a contact group with its counters, latest activity times, saved filters and
 * column definitions.
 */
using System;
using System.Collections.Generic;

namespace SelleVik.Zaldator.Api.Client.Responses
{
    public class ContactGroupResponse
    {
        public string Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Counters and dates are nullable, so a response may leave them out, and callers must
        /// check HasValue before use.
        /// </summary>
        public int? TotalContacts { get; set; }

        public DateTime? LastAddedContactDateTime { get; set; }
        
        public DateTime? LastSmsSendingDateTime { get; set; }
        
        public DateTime? LastEmailSendingDateTime { get; set; }

        public int? TotalContactsWithPhoneNumber { get; set; }

        public int? TotalContactsWithEmail { get; set; }

        public IEnumerable<FilterResponse> Filters { get; set; }

        public IEnumerable<ContactGroupColumnResponse> Columns { get; set; }
    }
}
