/*
 * Part of the stand-in for the messaging service (see Program.cs): balance, SMS sender ids, single
 * SMS, SMS sendings, automatic SMS sendings and package tracking. Every send is charged to the
 * account's balance at the current tariff.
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
    public static class SmsRoutes
    {
        public static void Map(WebApplication app, Account account)
        {
            app.Get("/balance", context => account.Balance);
            app.Get("/balance/payments", context => context.Page(account.Payments));
            app.Get("/balance/tariff", context => account.Tariff);
            app.Get("/balance/tariffs", context => context.Page(account.Tariffs.Prepend(account.Tariff)));
            app.Get("/smsSenderIds", context => context.Page(account.SmsSenderIds));
            MapSingleSms(app, account);
            MapSmsSendings(app, account);
            MapAutoSmsSendings(app, account);

            app.Post("/additionalServices/packageTracking/cost", context => new { cost = account.PackageTrackingCost, initialBalance = account.Balance });
            app.Post("/additionalServices/packageTracking", context =>
            {
                if (string.IsNullOrEmpty(context.Body<PackageTrackingChargeRequest>().PackageId))
                {
                    throw new StatusException(StatusCodes.Status400BadRequest);
                }

                var initialBalance = account.Balance;
                account.Charge(account.PackageTrackingCost);
                return new { cost = account.PackageTrackingCost, initialBalance };
            });
        }

        private static void MapSingleSms(WebApplication app, Account account)
        {
            app.Post("/singleSms/cost", context =>
            {
                var request = context.Body<SingleSmsCostRequest>();
                var message = Message(request.Text, request.PhoneNumber);
                if (message.PhoneNumber == string.Empty)
                {
                    throw new StatusException(StatusCodes.Status400BadRequest);
                }

                return new SingleSmsCostResponse
                {
                    CleanedText = message.Text,
                    SegmentsCount = message.SegmentsQuantity,
                    TextLength = message.TextLength,
                    Cost = message.SegmentsQuantity * account.Tariff.PricePerSms
                };
            });
            app.Post("/singleSms", context =>
            {
                var request = context.Body<SingleSmsRequest>(true);
                var sms = NewSingleSms(account, request.PhoneNumber, request.Text, request.SenderId, request.SendDateTime);
                account.Charge(sms.Cost);
                account.SingleSms.Add(sms);
                return sms;
            });
            app.Post("/singleSms/multiple", context =>
            {
                var request = context.Body<SingleSmsMultipePostRequest>(true);
                var sent = request.PhoneNumbers.Distinct().ToDictionary(p => p, p => NewSingleSms(account, p, request.Text, request.SenderId, request.SendDateTime));
                account.Charge(sent.Values.Sum(s => s.Cost));
                account.SingleSms.AddRange(sent.Values);
                return sent;
            });
            app.Get("/singleSms/{id}", context => Http.Find(account.SingleSms, s => s.Id == context.Route("id")));
            app.Get("/singleSms", context =>
            {
                var senderId = context.Query("senderId");
                var phoneNumber = PhoneNumber.Fix(context.Query("phoneNumber"));
                return context.Page(account.SingleSms.Where(s =>
                    (senderId == string.Empty || s.SenderId == senderId)
                    && (phoneNumber == string.Empty || s.PhoneNumber == phoneNumber)
                    && context.InDates(s.PlannedUtcDateTime)));
            });
        }

        /// <summary>
        /// One SMS as the library builds it: the text cleaned, the phone number fixed, and the
        /// cleaned text's segment count.
        /// </summary>
        private static SmsMessage Message(string text, string phoneNumber)
        {
            var message = new SmsMessage(text, phoneNumber, MobileOperator.NotDetected);
            message.SegmentsQuantity = message.Text.SegmentCount();
            return message;
        }

        /// <summary>
        /// A single SMS, not yet charged: the sender id must be the account's and the number must
        /// fix to one that is not blacklisted, else 400.
        /// </summary>
        private static SingleSmsResponse NewSingleSms(Account account, string phoneNumber, string text, string senderId, DateTime? sendDateTime)
        {
            account.CheckSmsSender(senderId);
            var message = Message(text, phoneNumber);
            if (message.PhoneNumber == string.Empty || account.PhoneBlackListed(message.PhoneNumber))
            {
                throw new StatusException(StatusCodes.Status400BadRequest);
            }

            var planned = sendDateTime ?? DateTime.UtcNow;
            return new SingleSmsResponse
            {
                Id = Http.NewId(),
                PhoneNumber = message.PhoneNumber,
                SenderId = senderId,
                Text = message.Text,
                Cost = message.SegmentsQuantity * account.Tariff.PricePerSms,
                PlannedUtcDateTime = planned,
                Status = planned > DateTime.UtcNow ? "Planned" : "Sent"
            };
        }

        private static void MapSmsSendings(WebApplication app, Account account)
        {
            app.Post("/smsSendings/cost", context =>
            {
                var request = context.Body<SmsSendingCostRequest>();
                var bodies = Messages(account, PhoneNumbers(account.Group(request.ContactGroupId)), request.SmsTemplate);
                var balanceSufficient = Cost(account, bodies).TotalCost <= account.Balance;
                // The account has no dealer, so no dealer's balance limits it.
                return new { operatorTariffs = Tariffs(account), bodies, balanceSufficient, dealerBalanceSufficient = true };
            });
            app.Post("/smsSendings", context =>
            {
                var request = context.Body<SmsSendingPostRequest>(true);
                var group = account.Group(request.ContactGroupId);
                account.CheckSmsSender(request.SmsSenderId);
                var now = DateTime.UtcNow;
                var sending = new SmsSendingResponse
                {
                    Id = Http.NewId(),
                    SmsTemplate = request.SmsTemplate,
                    AlternativeSmsTemplate = request.AlternativeSmsTemplate,
                    SmsSenderId = request.SmsSenderId,
                    ContactGroupId = group.Info.Id,
                    ContactGroupName = group.Info.Name,
                    CreatedDate = now,
                    SendDateTime = request.SendDateTime == default(DateTime) ? now : request.SendDateTime,
                    UseRecipientTimeZone = request.UseRecipientTimeZone,
                    Transliterate = request.Transliterate
                };
                Send(account, sending, Messages(account, PhoneNumbers(group), request.SmsTemplate));
                account.SmsSendings.Add(sending);
                group.Info.LastSmsSendingDateTime = now;
                return sending;
            });
            app.Post("/smsSendings/{id}/recipients", context =>
            {
                var sending = Http.Find(account.SmsSendings, s => s.Id == context.Route("id"));
                var recipients = context.Body<Dictionary<string, Dictionary<string, object>>>().Keys;
                Send(account, sending, Messages(account, recipients, sending.SmsTemplate));
                return sending;
            });
            app.Get("/smsSendings/{id}", context => Http.Find(account.SmsSendings, s => s.Id == context.Route("id")));
            app.Get("/smsSendings", context => context.Page(account.SmsSendings));
        }

        private static IEnumerable<string> PhoneNumbers(Group group)
        {
            return group.Contacts.Select(c => Account.Value(c, "PhoneNumber"));
        }

        /// <summary>
        /// One message of the template for each number that fixes to one not blacklisted.
        /// </summary>
        private static List<SmsMessage> Messages(Account account, IEnumerable<string> phoneNumbers, string template)
        {
            var segments = template.CleanSmsMessageText().SegmentCount();
            return phoneNumbers
                .Select(p => new SmsMessage(template, p, MobileOperator.NotDetected, segments))
                .Where(m => m.PhoneNumber != string.Empty && !account.PhoneBlackListed(m.PhoneNumber))
                .ToList();
        }

        private static Dictionary<MobileOperator, decimal> Tariffs(Account account)
        {
            return new Dictionary<MobileOperator, decimal> { { MobileOperator.NotDetected, account.Tariff.PricePerSms } };
        }

        private static SmsSendingCostItem Cost(Account account, List<SmsMessage> bodies)
        {
            return new SmsCostResponse(Tariffs(account), bodies, true, true).Total;
        }

        /// <summary>
        /// Charges the messages and adds them to the sending's counters and price.
        /// </summary>
        private static void Send(Account account, SmsSendingResponse sending, List<SmsMessage> bodies)
        {
            var cost = Cost(account, bodies);
            account.Charge(cost.TotalCost);
            sending.Price += cost.TotalCost;
            sending.MessagesSent += cost.TotalReceivers;
            sending.MessageSegmentsSent += cost.TotalSegments;
        }

        private static void MapAutoSmsSendings(WebApplication app, Account account)
        {
            app.Post("/autoSmsSendings", context =>
            {
                var request = context.Body<AddAutoSmsSendingRequest>(true);
                var group = account.Group(request.ContactGroupId);
                account.CheckSmsSender(request.SmsSenderId);
                var sending = new AutoSmsSendingResponse
                {
                    Id = Http.NewId(),
                    ContactGroupId = group.Info.Id,
                    ContactGroupName = group.Info.Name,
                    Status = SendingStatus.Active.ToString(),
                    SmsSenderId = request.SmsSenderId,
                    Event = request.Event,
                    SmsTemplate = request.SmsTemplate,
                    AlternativeSmsTemplate = request.AlternativeSmsTemplate,
                    SendType = request.SendType,
                    SendTime = request.SendTime,
                    SendTimeOffset = request.SendTimeOffset,
                    SendTimeOffsetType = request.SendTimeOffsetType,
                    UseRecipientTimeZone = request.UseRecipientTimeZone,
                    MustTransliterate = request.MustTransliterate
                };
                account.AutoSmsSendings.Add(sending);
                return sending;
            });
            app.Get("/autoSmsSendings/{id}", context => AutoSmsSending(context, account));
            app.Get("/autoSmsSendings", context => context.Page(account.AutoSmsSendings));
            app.Post("/autoSmsSendings/{id}", context =>
                AutoSmsSending(context, account).Status = context.Body<AutoSmsSendingStatusChangeRequest>().Status.ToString());
            app.Post("/autoSmsSendings/{id}/reschedule", context =>
            {
                var sending = AutoSmsSending(context, account);
                sending.SendTime = context.Body<AutoSmsSendingRescheduleRequest>().SendTime;
                return sending;
            });
        }

        private static AutoSmsSendingResponse AutoSmsSending(HttpContext context, Account account)
        {
            return Http.Find(account.AutoSmsSendings, s => s.Id == context.Route("id"));
        }
    }
}
