/*
 * Part of the stand-in for the messaging service (see Program.cs): the one account it keeps in
 * memory. The settings come from account.json; the rest starts empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Http;
using SelleVik.Zaldator.Api.Client.Models;
using SelleVik.Zaldator.Api.Client.Requests;
using SelleVik.Zaldator.Api.Client.Responses;

namespace MessagingService
{
    /// <summary>
    /// A contact group with its columns and contacts.
    /// </summary>
    public class Group
    {
        public ContactGroupResponse Info { get; set; }

        public List<ContactGroupColumnResponse> Columns { get; set; }

        public List<ContactResponse> Contacts { get; } = new List<ContactResponse>();
    }

    public class Account
    {
        public string ApiKey { get; set; }

        public decimal Balance { get; set; }

        public TariffResponse Tariff { get; set; }

        /// <summary>
        /// The tariffs other than the current one.
        /// </summary>
        public List<TariffResponse> Tariffs { get; set; }

        public List<PaymentResponse> Payments { get; set; }

        public List<string> SmsSenderIds { get; set; }

        public List<EmailAddress> EmailAddresses { get; set; }

        public List<LocationResponse> Locations { get; set; }

        public decimal PackageTrackingCost { get; set; }

        public List<Group> Groups { get; } = new List<Group>();

        public List<BlackListPhoneNumberResponse> BlackListPhoneNumbers { get; } = new List<BlackListPhoneNumberResponse>();

        public List<BlackListEmailResponse> BlackListEmailAddresses { get; } = new List<BlackListEmailResponse>();

        /// <summary>
        /// Contacts whose typo was approved or corrected, until the contact is updated again.
        /// </summary>
        public HashSet<string> ResolvedTypos { get; } = new HashSet<string>();

        public List<SingleSmsResponse> SingleSms { get; } = new List<SingleSmsResponse>();

        public List<SmsSendingResponse> SmsSendings { get; } = new List<SmsSendingResponse>();

        public List<AutoSmsSendingResponse> AutoSmsSendings { get; } = new List<AutoSmsSendingResponse>();

        public List<EmailSendingResponse> EmailSendings { get; } = new List<EmailSendingResponse>();

        /// <summary>
        /// Single e-mails: the stand-in sends no mail, it keeps them here.
        /// </summary>
        public List<SingleEmailRequest> Outbox { get; } = new List<SingleEmailRequest>();

        public List<SubAccountResponse> SubAccounts { get; } = new List<SubAccountResponse>();

        /// <summary>
        /// A contact's value under a column title, as a string, or null.
        /// </summary>
        public static string Value(ContactResponse contact, string key)
        {
            return contact.Data.TryGetValue(key, out var value) ? value?.ToString() : null;
        }

        /// <summary>
        /// Takes the cost off the balance; a cost above the balance answers 402 and takes nothing.
        /// </summary>
        public void Charge(decimal cost)
        {
            if (cost > Balance)
            {
                throw new StatusException(StatusCodes.Status402PaymentRequired);
            }

            Balance -= cost;
        }

        public Group Group(string id)
        {
            return Http.Find(Groups, g => g.Info.Id == id);
        }

        public (Group Group, ContactResponse Contact) Contact(string id)
        {
            var group = Http.Find(Groups, g => g.Contacts.Any(c => c.Id == id));
            return (group, group.Contacts.First(c => c.Id == id));
        }

        public bool PhoneBlackListed(string phoneNumber)
        {
            return BlackListPhoneNumbers.Any(b => b.PhoneNumber == phoneNumber);
        }

        public bool EmailBlackListed(string email)
        {
            return BlackListEmailAddresses.Any(b => string.Equals(b.Email, email, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Answers 400 where the sender id is not one of the account's.
        /// </summary>
        public void CheckSmsSender(string senderId)
        {
            if (!SmsSenderIds.Contains(senderId))
            {
                throw new StatusException(StatusCodes.Status400BadRequest);
            }
        }
    }
}
