/*
 * End-to-end tests of ApiClient against a service started fresh for each test by ServiceTest. The
 * seeded account starts with a balance of 1000, a price of 2.50 per segment, the sender ids Shop
 * and Info, and no SMS history. Each test drives one area (balance, single SMS, bulk sendings,
 * automatic sendings, package tracking) through the client. It checks both the returned models and
 * the side effects seen through later calls, chiefly the balance. Every refused request must
 * surface as HttpRequestException and leave the balance and lists unchanged, which is why many
 * tests read the balance again after a throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using SelleVik.Zaldator.Api.Client.Models;
using SelleVik.Zaldator.Api.Client.Requests;
using Xunit;

namespace SelleVik.Zaldator.Api.Client.Tests
{
    public class SmsTests : ServiceTest
    {
        /// <summary>
        /// 161 GSM characters always take two segments, so every charge for this text is 2 × 2.50 =
        /// 5 per recipient.
        /// </summary>
        private static readonly string LongText = new string('a', 161);

        [Fact]
        public void BalancePaymentsAndTariffsAreAnswered()
        {
            Assert.Equal(1000m, Client.Balance.GetBalance());
            Assert.Equal("1001", Client.Balance.GetPayments().Items.Single().BillNo);
            Assert.Equal(2.50m, Client.Balance.GetTariff().PricePerSms);
            Assert.Equal(new[] { "Базовый", "Оптимальный" }, Client.Balance.GetTariffs().Items.Select(t => t.Title));
        }

        [Fact]
        public void SenderIdsArePaged()
        {
            // This page holds one item out of two in total, which shows that paging is applied
            // after counting.
            var page = Client.SmsSenderIds.GetCollection(1, 1);

            Assert.Equal(2, page.Total);
            Assert.Equal("Info", page.Items.Single());
        }

        [Fact]
        public void SingleSmsCostCountsSegmentsOfTheCleanedText()
        {
            // The number is given unfixed and the text padded with spaces. The cost must be worked
            // out on the cleaned text, so the padding adds no segment.
            var cost = Client.SingleSms.GetCost("8 912 345-67-89", "  " + LongText + "  ");

            Assert.Equal(LongText, cost.CleanedText);
            Assert.Equal(161, cost.TextLength);
            Assert.Equal(2, cost.SegmentsCount);
            Assert.Equal(5m, cost.Cost);
            // A number that cannot be fixed makes the service refuse even a cost request.
            Assert.Throws<HttpRequestException>(() => Client.SingleSms.GetCost("12345", "Привет"));
        }

        [Fact]
        public void SingleSmsIsSentGotAndChargedToTheBalance()
        {
            var sms = Client.SingleSms.Send("8 912 345-67-89", "Ваш заказ   готов", "Shop");

            Assert.Equal("79123456789", sms.PhoneNumber);
            Assert.Equal("Ваш заказ готов", sms.Text);
            Assert.Equal("Sent", sms.Status);
            Assert.Equal(sms.Text, Client.SingleSms.Get(sms.Id).Text);
            // A one-segment message takes exactly one tariff price off the balance.
            Assert.Equal(1000m - 2.50m, Client.Balance.GetBalance());
            // A send time in the future gives Planned instead of Sent.
            Assert.Equal("Planned", Client.SingleSms.Send("79123456789", "Завтра", "Shop", DateTime.UtcNow.AddDays(1)).Status);
        }

        [Fact]
        public void SingleSmsIsSentToManyNumbers()
        {
            var sent = Client.SingleSms.SendMultiple(new[] { "+7 912 000-00-01", "79120000002" }, "Привет", "Info");

            // Results are keyed by the numbers as passed in, while each message holds the fixed
            // number.
            Assert.Equal("79120000001", sent["+7 912 000-00-01"].PhoneNumber);
            Assert.Equal("79120000002", sent["79120000002"].PhoneNumber);
            // Two one-segment messages cost 2 × 2.50 = 5.
            Assert.Equal(1000m - 5m, Client.Balance.GetBalance());
        }

        [Fact]
        public void SingleSmsListIsFilteredByDatesSenderPhoneAndPaged()
        {
            var now = DateTime.UtcNow;
            Client.SingleSms.Send("79120000001", "a", "Shop", now.AddDays(1));
            Client.SingleSms.Send("79120000002", "b", "Shop", now.AddDays(3));
            Client.SingleSms.Send("79120000002", "c", "Info", now.AddDays(3));

            // The messages are dated by their planned send time, not by when they were created, so
            // only "a" falls in the first two days.
            Assert.Equal("a", Client.SingleSms.GetCollection(now, now.AddDays(2)).Items.Single().Text);
            // Local-time bounds still select the message scheduled in this two-minute window, so
            // bounds are compared as the same instants whatever their kind.
            Assert.Equal("a", Client.SingleSms.GetCollection(now.AddDays(1).AddMinutes(-1).ToLocalTime(), now.AddDays(1).AddMinutes(1).ToLocalTime()).Items.Single().Text);
            Assert.Equal(2, Client.SingleSms.GetCollection(startUtcDateTime: now.AddDays(2)).Total);
            Assert.Equal("c", Client.SingleSms.GetCollection(senderId: "Info").Items.Single().Text);
            // The phone filter accepts an unfixed number and matches both messages to 79120000002.
            Assert.Equal(2, Client.SingleSms.GetCollection(phoneNumber: "8 912 000-00-02").Total);
            // With no filters the list follows the order the messages were added, so offset 1
            // gives the second message.
            Assert.Equal("b", Client.SingleSms.GetCollection(limit: 1, offset: 1).Items.Single().Text);
        }

        [Fact]
        public void SingleSmsToBlackListedOrUnfixableNumberOrFromForeignSenderIsRefused()
        {
            Client.BlackListPhoneNumbers.Add("79123456789");

            Assert.Throws<HttpRequestException>(() => Client.SingleSms.Send("79123456789", "Привет", "Shop"));
            Assert.Throws<HttpRequestException>(() => Client.SingleSms.Send("12345", "Привет", "Shop"));
            Assert.Throws<HttpRequestException>(() => Client.SingleSms.Send("79120000001", "Привет", "Other"));
            // None of the refused sends was charged.
            Assert.Equal(1000m, Client.Balance.GetBalance());
        }

        [Fact]
        public void SendThatCostsMoreThanTheBalanceIsRefusedWithNoCharge()
        {
            // Setting Account.Balance changes the live account the service uses, so 1 is below
            // both the 2.50 SMS price and the 1.50 tracking price.
            Account.Balance = 1m;

            Assert.Throws<HttpRequestException>(() => Client.SingleSms.Send("79120000001", "Привет", "Shop"));
            Assert.Throws<HttpRequestException>(() => Client.AdditionalServices.ChargeForPackageTracking("RA123"));
            Assert.Equal(1m, Client.Balance.GetBalance());
            Assert.Equal(0, Client.SingleSms.GetCollection().Total);
        }

        [Fact]
        public void SmsSendingCostCountsSegmentsOfEachRecipient()
        {
            // "no phone" has no @, so it is stored as a phone number that cannot be fixed.
            var groupId = NewGroup("79120000001", "8 912 000-00-02", "no phone");
            Client.BlackListPhoneNumbers.Add("79120000002");
            Client.Contacts.Add(groupId, new Dictionary<string, string> { { "PhoneNumber", "79120000003" } });

            var shortCost = Client.SmsSendings.GetCost(groupId, "Скидка", "", false, "");
            var longCost = Client.SmsSendings.GetCost(groupId, LongText, "", false, "");

            Assert.Equal(2, shortCost.Total.TotalReceivers);
            // Counted receivers are 79120000001 and 79120000003. The blacklisted number and the
            // unfixable one are left out, so 2 segments cost 5.
            Assert.Equal(2, shortCost.Total.TotalSegments);
            Assert.Equal(5m, shortCost.Total.TotalCost);
            Assert.Equal(2, longCost.SegmentCountCosts.Single().SegmentCount);
            // The long text gives 2 receivers × 2 segments × 2.50 = 10. These test numbers land
            // under NotDetected.
            Assert.Equal(10m, longCost.OperatorTotals[MobileOperator.NotDetected].TotalCost);
            Assert.True(longCost.BalanceSufficient);
        }

        [Fact]
        public void SmsSendingIsAddedGotListedAndGetsRecipients()
        {
            var groupId = NewGroup("79120000001", "79120000002");

            // The fourth argument turns on transliteration, which Get reports back below.
            var sending = Client.SmsSendings.Add(groupId, LongText, "", true, "", "Shop", default(DateTime), false);
            Client.SmsSendings.AddRecipients(sending.Id, new Dictionary<string, Dictionary<string, object>>
            {
                { "8 912 000-00-03", new Dictionary<string, object>() },
                { "12345", new Dictionary<string, object>() }
            });

            var got = Client.SmsSendings.Get(sending.Id);
            // The object returned by Add is a snapshot and keeps the two group recipients after
            // recipients are added.
            Assert.Equal(2, sending.MessagesSent);
            Assert.Equal("Клиенты", got.ContactGroupName);
            Assert.True(got.Transliterate);
            // The added number 8 912 000-00-03 is fixed and counted, while 12345 is dropped. Three
            // messages of two segments give 6 segments and 6 × 2.50 = 15 charged.
            Assert.Equal(3, got.MessagesSent);
            Assert.Equal(6, got.MessageSegmentsSent);
            Assert.Equal(15m, got.Price);
            Assert.Equal(1000m - 15m, Client.Balance.GetBalance());
            // Sending to a group stamps the group with the time of its last sending.
            Assert.NotNull(Client.ContactGroups.Get(groupId, true).LastSmsSendingDateTime);
            Assert.Equal(sending.Id, Client.SmsSendings.GetCollection().Items.Single().Id);
        }

        [Fact]
        public void SmsSendingToUnknownGroupFromForeignSenderOrPastTheBalanceIsRefused()
        {
            var groupId = NewGroup("79120000001");
            Account.Balance = 1m;

            // The three refusals are an unknown group, a sender the account does not own, and a
            // cost of 2.50 above the balance of 1; none of them creates a sending.
            Assert.Throws<HttpRequestException>(() => Client.SmsSendings.Add("unknown", "Скидка", "", false, "", "Shop", default(DateTime), false));
            Assert.Throws<HttpRequestException>(() => Client.SmsSendings.Add(groupId, "Скидка", "", false, "", "Other", default(DateTime), false));
            Assert.Throws<HttpRequestException>(() => Client.SmsSendings.Add(groupId, "Скидка", "", false, "", "Shop", default(DateTime), false));
            Assert.Equal(0, Client.SmsSendings.GetCollection().Total);
        }

        [Fact]
        public void AutoSmsSendingIsAddedGotListedPausedAndRescheduled()
        {
            // An automatic sending may target a group with no contacts.
            var groupId = NewGroup();
            var sending = Client.AutoSmsSendings.Add(new AddAutoSmsSendingRequest
            {
                ContactGroupId = groupId,
                Event = "Birthday",
                SendTime = new TimeSpan(10, 0, 0),
                SendType = SendType.JustInTime,
                SmsSenderId = "Shop",
                SmsTemplate = "С днём рождения!"
            });

            Client.AutoSmsSendings.ChangeStatus(sending.Id, new AutoSmsSendingStatusChangeRequest { Status = SendingStatus.Paused });
            var rescheduled = Client.AutoSmsSendings.ChangeTime(sending.Id, new AutoSmsSendingRescheduleRequest { SendTime = new TimeSpan(12, 30, 0) });

            // A new automatic sending starts Active. The pause shows only in a later Get, while
            // ChangeTime returns the updated sending.
            Assert.Equal("Active", sending.Status);
            Assert.Equal(new TimeSpan(12, 30, 0), rescheduled.SendTime);
            Assert.Equal("Paused", Client.AutoSmsSendings.Get(sending.Id).Status);
            Assert.Equal("Клиенты", Client.AutoSmsSendings.GetCollection().Items.Single().ContactGroupName);
            // A sender the account does not own is refused here as well.
            Assert.Throws<HttpRequestException>(() => Client.AutoSmsSendings.Add(new AddAutoSmsSendingRequest { ContactGroupId = groupId, SmsSenderId = "Other", SmsTemplate = "Привет" }));
        }

        [Fact]
        public void PackageTrackingCostIsAnsweredAndCharged()
        {
            var cost = Client.AdditionalServices.GetPackageTrackingCost();

            Assert.Equal(1.50m, cost.Cost);
            Assert.Equal(1000m, cost.InitialBalance);
            Assert.True(cost.BalanceSufficient);
            // The charge returns the amount taken, which matches the cost quoted beforehand.
            Assert.Equal(1.50m, Client.AdditionalServices.ChargeForPackageTracking("RA123456789RU"));
            Assert.Equal(1000m - 1.50m, Client.Balance.GetBalance());
        }
    }
}
