using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using SelleVik.Zaldator.Api.Client.Models;
using SelleVik.Zaldator.Api.Client.Requests;
using Xunit;

namespace SelleVik.Zaldator.Api.Client.Tests
{
    public class EmailTests : ServiceTest
    {
        private const string Sender = "news@shop.example";

        [Fact]
        public void EmailAddressIsAddedAndListed()
        {
            Assert.Equal("info@shop.example", Client.EmailAddresses.Add("info@shop.example", "Shop info"));

            // A total of two after one add expects one address already on the account; offset 1
            // with limit 1 then gives the new one.
            var page = Client.EmailAddresses.GetCollection(1, 1);
            Assert.Equal(2, page.Total);
            Assert.Equal("Shop info", page.Items.Single().Name);
            Assert.Throws<HttpRequestException>(() => Client.EmailAddresses.Add("not an address", "Shop"));
        }

        [Fact]
        public void EmailSendingCostCountsValidAddressesThatAreNotBlackListed()
        {
            // Of the five values only anna and ivan count: vera is black-listed, and the other two
            // are no addresses, so 0.20 is two addresses at 0.10.
            var withAddresses = NewGroup("anna@mail.example", "ivan@mail.example", "vera@mail.example", "no address", "79120000001");
            Client.BlackListEmailAddresses.Add("vera@mail.example");

            Assert.Equal(0.20m, Client.EmailSendings.GetCost(withAddresses).TotalCost);
            Assert.Equal(0m, Client.EmailSendings.GetCost(NewGroup("79120000001")).TotalCost);
            // Asking for a cost must leave the balance at 1000.
            Assert.Equal(1000m, Client.EmailSendings.GetCost(withAddresses).Balance);
        }

        [Fact]
        public void EmailSendingIsAddedGotListedAndGetsRecipients()
        {
            var groupId = NewGroup("anna@mail.example", "ivan@mail.example");

            var sending = Client.EmailSendings.Add(groupId, "", "Shop", Sender, "Скидки", "<p>Скидки</p>", "", "", "Отписаться", "Вы наш клиент");
            Client.EmailSendings.AddRecipients(sending.SendingId, new Dictionary<string, Dictionary<string, object>>
            {
                { "vera@mail.example", new Dictionary<string, object>() },
                { "not an address", new Dictionary<string, object>() }
            });

            var got = Client.EmailSendings.Get(sending.SendingId);
            // The response from Add keeps its count of 2; only the later Get shows the added
            // recipient.
            Assert.Equal(2, sending.TotalSentCount);
            Assert.Equal("Скидки", got.SubjectTemplate);
            Assert.Equal("Клиенты", got.ContactGroupName);
            // Of the two added recipients only vera is a valid address, giving 3 at 0.10 each,
            // 0.30, which is also what leaves the balance.
            Assert.Equal(3, got.TotalSentCount);
            Assert.Equal(0.30m, got.Price);
            Assert.Equal(1000m - 0.30m, Client.Balance.GetBalance());
            Assert.NotNull(Client.ContactGroups.Get(groupId, true).LastEmailSendingDateTime);
            Assert.Equal(sending.SendingId, Client.EmailSendings.GetCollection().Items.Single().SendingId);
        }

        [Fact]
        public void PostponedEmailSendingStartsWhenScheduled()
        {
            var sending = Client.EmailSendings.Add(new AddEmailSendingRequestWithText
            {
                ContactGroupId = NewGroup("anna@mail.example"),
                SenderEmailAddress = Sender,
                SubjectTemplate = "Скидки",
                PostponeScheduling = true
            });

            // With PostponeScheduling the sending has no start until Schedule is called.
            Assert.Equal(default(DateTime), sending.DateOfStart);
            Client.EmailSendings.Schedule(sending.SendingId);
            Assert.NotEqual(default(DateTime), Client.EmailSendings.Get(sending.SendingId).DateOfStart);
        }

        [Fact]
        public void EmailSendingFromForeignSenderToUnknownGroupOrPastTheBalanceIsRefused()
        {
            var groupId = NewGroup("anna@mail.example");
            // 0.05 is below the 0.10 that one address costs, so the third add fails on the balance
            // alone.
            Account.Balance = 0.05m;

            Assert.Throws<HttpRequestException>(() => Client.EmailSendings.Add(groupId, "", "", "other@mail.example", "a", "b", "", "", "", ""));
            Assert.Throws<HttpRequestException>(() => Client.EmailSendings.Add("unknown", "", "", Sender, "a", "b", "", "", "", ""));
            Assert.Throws<HttpRequestException>(() => Client.EmailSendings.Add(groupId, "", "", Sender, "a", "b", "", "", "", ""));
            // None of the three refused adds may leave a sending behind.
            Assert.Equal(0, Client.EmailSendings.GetCollection().Total);
        }

        [Fact]
        public void SingleEmailIsKeptInTheOutbox()
        {
            Client.SingleEmail.Send("Заказ", "Ваш заказ готов", Sender, "anna@mail.example");

            Assert.Equal("anna@mail.example", Account.Outbox.Single().ToAddress);
        }

        [Fact]
        public void SingleEmailToBlackListedAddressOrFromForeignSenderIsRefused()
        {
            Client.BlackListEmailAddresses.Add("anna@mail.example");

            Assert.Throws<HttpRequestException>(() => Client.SingleEmail.Send("Заказ", "Готов", Sender, "anna@mail.example"));
            Assert.Throws<HttpRequestException>(() => Client.SingleEmail.Send("Заказ", "Готов", "other@mail.example", "ivan@mail.example"));
            Assert.Empty(Account.Outbox);
        }

        [Fact]
        public void SubAccountIsCreatedGotListedUpdatedAndDeleted()
        {
            var created = Client.SubAccounts.Create("manager", "manager@shop.example", "Secret-1", "Анна", AccessRights.SmsSending | AccessRights.EditContact, "Менеджер");

            // The rights are expected as names in this order, whatever order the flags were
            // combined in.
            Assert.Equal(new[] { "EditContact", "SmsSending" }, created.AccessRights);
            Assert.Equal("Анна", Client.SubAccounts.Get("manager").FullName);
            // The empty email is expected to keep the one set at creation.
            var updated = Client.SubAccounts.Update("manager", "", "", AccessRights.EmailSending, "Старший менеджер");
            Assert.Equal("Старший менеджер", updated.Position);
            Assert.Equal("manager@shop.example", updated.Email);
            Assert.Equal(new[] { "EmailSending" }, updated.AccessRights);
            Assert.Equal("manager", Client.SubAccounts.GetCollection().Items.Single().Login);
            Client.SubAccounts.Delete("manager");
            Assert.Equal(0, Client.SubAccounts.GetCollection().Total);
        }

        [Fact]
        public void SubAccountIsLockedAndUnlocked()
        {
            Client.SubAccounts.Add(new SubAccountRequest { Login = "manager", Email = "manager@shop.example", Password = "Secret-1" });

            Client.SubAccounts.Lock("manager");
            Assert.True(Client.SubAccounts.Get("manager").IsBlocked);
            Client.SubAccounts.Unlock("manager");
            Assert.False(Client.SubAccounts.Get("manager").IsBlocked);
        }

        [Fact]
        public void SubAccountWithTakenLoginIsRefused()
        {
            Client.SubAccounts.Create("manager", "manager@shop.example", "Secret-1", "", default(AccessRights), "");

            Assert.Throws<HttpRequestException>(() => Client.SubAccounts.Create("manager", "other@shop.example", "Secret-2", "", default(AccessRights), ""));
        }

        [Fact]
        public void LocationsAreSearchedAndPaged()
        {
            // The lower-case query should match Station, and the paged query expects two locations
            // with the second having id 2.
            Assert.Equal("Shop at the Station", Client.Locations.GetCollection(new LocationCollectionRequest { SearchQuery = "station", Limit = 50 }).Items.Single().Name);

            var page = Client.Locations.GetCollection(new LocationCollectionRequest { Offset = 1, Limit = 1 });
            Assert.Equal(2, page.Total);
            Assert.Equal("2", page.Items.Single().Id);
        }
    }
}
