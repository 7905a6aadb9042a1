/*
 * Part of the stand-in for the messaging service (see Program.cs): e-mail sender addresses,
 * e-mail sendings, single e-mail (kept in an outbox, never sent), sub-accounts and locations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using SelleVik.Zaldator.Api.Client.Models;
using SelleVik.Zaldator.Api.Client.Requests;
using SelleVik.Zaldator.Api.Client.Responses;
using SelleVik.Zaldator.Api.Client.Utils;

namespace MessagingService
{
    /// <summary>
    /// Registers the e-mail, sub-account and location routes on the shared in-memory Account.
    /// Sendings and single e-mails are accepted only from an address in the account's
    /// EmailAddresses, compared case aside, else 400. A sending's recipients are the group's
    /// addresses, or the posted ones, that match the e-mail pattern and are not blacklisted. Each
    /// batch is charged as its count times the tariff's per-e-mail price through Charge, which
    /// answers 402 and records nothing when the balance is short. Sub-accounts are keyed by login,
    /// with a duplicate giving 409, and their access rights are kept as enum names.
    /// </summary>
    public static class EmailRoutes
    {
        public static void Map(WebApplication app, Account account)
        {
            app.Get("/emailAddresses", context => context.Page(account.EmailAddresses));
            app.Post("/emailAddresses", context =>
            {
                var request = context.Body<AddEmailAddressRequest>(true);
                account.EmailAddresses.Add(new EmailAddress { Email = request.EmailAddress, Name = request.EmailSenderName });
                return request.EmailAddress;
            });
            MapEmailSendings(app, account);
            app.Post("/singleEmail", context =>
            {
                var request = context.Body<SingleEmailRequest>(true);
                if (!IsSender(account, request.FromAddress) || account.EmailBlackListed(request.ToAddress))
                {
                    throw new StatusException(StatusCodes.Status400BadRequest);
                }

                account.Outbox.Add(request);
                Console.WriteLine($"singleEmail from {request.FromAddress} to {request.ToAddress}: {request.Subject}");
                return null;
            });
            MapSubAccounts(app, account);
            app.Get("/locations", context => context.Page(account.Locations.Where(l => Http.Matches(context.Query("searchQuery"), l.Name))));
        }

        private static bool IsSender(Account account, string address)
        {
            return account.EmailAddresses.Any(a => string.Equals(a.Email, address, StringComparison.OrdinalIgnoreCase));
        }

        private static void MapEmailSendings(WebApplication app, Account account)
        {
            app.Post("/emailSendings/cost", context =>
            {
                var group = account.Group(context.Body<GetCostEmailSendingRequest>().ContactGroupId);
                return new EmailSendingCostResponse
                {
                    TotalCost = Recipients(account, Emails(group)).Count * account.Tariff.PricePerEmail,
                    Balance = account.Balance
                };
            });
            app.Post("/emailSendings", context =>
            {
                var request = context.Body<AddEmailSendingRequestWithText>(true);
                var group = account.Group(request.ContactGroupId);
                if (!IsSender(account, request.SenderEmailAddress))
                {
                    throw new StatusException(StatusCodes.Status400BadRequest);
                }

                var now = DateTime.UtcNow;
                var sending = new EmailSendingResponse
                {
                    SendingId = Http.NewId(),
                    SenderAddress = request.SenderEmailAddress,
                    SubjectTemplate = request.SubjectTemplate,
                    AlternativeSubjectTemplate = request.AlternativeSubjectTemplate,
                    BodyTemplate = request.BodyTemplate,
                    AlternativeBodyTemplate = request.AlternativeBodyTemplate,
                    ContactGroupId = group.Info.Id,
                    ContactGroupName = group.Info.Name,
                    DateOfStart = request.PostponeScheduling ? default(DateTime) : request.SendDateTime ?? now
                };
                Send(account, sending, Recipients(account, Emails(group)));
                account.EmailSendings.Add(sending);
                group.Info.LastEmailSendingDateTime = now;
                return sending;
            });
            app.Post("/emailSendings/{id}/recipients", context =>
            {
                var sending = EmailSending(context, account);
                Send(account, sending, Recipients(account, context.Body<Dictionary<string, Dictionary<string, object>>>().Keys));
                return sending;
            });
            app.Post("/emailSendings/{id}/schedule", context => EmailSending(context, account).DateOfStart = DateTime.UtcNow);
            app.Get("/emailSendings/{id}", context => EmailSending(context, account));
            app.Get("/emailSendings", context => context.Page(account.EmailSendings));
        }

        private static EmailSendingResponse EmailSending(HttpContext context, Account account)
        {
            return Http.Find(account.EmailSendings, s => s.SendingId == context.Route("id"));
        }

        private static IEnumerable<string> Emails(Group group)
        {
            return group.Contacts.Select(c => Account.Value(c, "Email"));
        }

        /// <summary>
        /// The addresses that are valid e-mail addresses and not blacklisted.
        /// </summary>
        private static List<string> Recipients(Account account, IEnumerable<string> emails)
        {
            return emails.Where(e => e != null && Text.EmailAddressRx.IsMatch(e) && !account.EmailBlackListed(e)).ToList();
        }

        private static void Send(Account account, EmailSendingResponse sending, List<string> recipients)
        {
            var cost = recipients.Count * account.Tariff.PricePerEmail;
            account.Charge(cost);
            sending.Price += cost;
            sending.TotalSentCount += recipients.Count;
        }

        private static void MapSubAccounts(WebApplication app, Account account)
        {
            app.Post("/subAccounts", context =>
            {
                var request = context.Body<SubAccountRequest>(true);
                if (account.SubAccounts.Any(s => s.Login == request.Login))
                {
                    throw new StatusException(StatusCodes.Status409Conflict);
                }

                var subAccount = new SubAccountResponse
                {
                    Login = request.Login,
                    Email = request.Email,
                    FullName = request.FullName,
                    Position = request.Position,
                    AccessRights = Names(request.AccessRights)
                };
                account.SubAccounts.Add(subAccount);
                return subAccount;
            });
            app.Get("/subAccounts/{login}", context => SubAccount(context, account));
            app.Get("/subAccounts", context => context.Page(account.SubAccounts));
            app.Post("/subAccounts/{login}", context =>
            {
                var subAccount = SubAccount(context, account);
                var request = context.Body<UpdateSubAccountRequest>();
                subAccount.Email = string.IsNullOrEmpty(request.Email) ? subAccount.Email : request.Email;
                subAccount.FullName = string.IsNullOrEmpty(request.FullName) ? subAccount.FullName : request.FullName;
                subAccount.Position = string.IsNullOrEmpty(request.Position) ? subAccount.Position : request.Position;
                subAccount.AccessRights = request.AccessRights == null ? subAccount.AccessRights : Names(request.AccessRights);
                return subAccount;
            });
            app.Post("/subAccounts/{login}/lock", context => SubAccount(context, account).IsBlocked = true);
            app.Post("/subAccounts/{login}/unlock", context => SubAccount(context, account).IsBlocked = false);
            app.Post("/subAccounts/{login}/delete", context => account.SubAccounts.Remove(SubAccount(context, account)));
        }

        private static SubAccountResponse SubAccount(HttpContext context, Account account)
        {
            return Http.Find(account.SubAccounts, s => s.Login == context.Route("login"));
        }

        private static IList<string> Names(IEnumerable<AccessRights> accessRights)
        {
            return accessRights?.Select(r => r.ToString()).ToList() ?? new List<string>();
        }
    }
}
