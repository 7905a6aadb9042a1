using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using SelleVik.Zaldator.Api.Client.Models;
using SelleVik.Zaldator.Api.Client.Requests;
using Xunit;

namespace SelleVik.Zaldator.Api.Client.Tests
{
    public class ContactTests : ServiceTest
    {
        [Fact]
        public void ContactGroupIsAddedAndGotWithStatisticsFiltersAndColumns()
        {
            // Three values go in: a phone number, an email address and one that is neither, so the
            // group should count three contacts with exactly one of each kind.
            var id = NewGroup("+7 912 345-67-89", "anna@mail.example", "no phone");

            var group = Client.ContactGroups.Get(id, true, true, true);

            Assert.Equal("Клиенты", group.Name);
            Assert.Equal(3, group.TotalContacts);
            Assert.Equal(1, group.TotalContactsWithPhoneNumber);
            Assert.Equal(1, group.TotalContactsWithEmail);
            Assert.NotNull(group.LastAddedContactDateTime);
            Assert.Empty(group.Filters);
            // The five standard columns, in this order, are expected on a new group before any
            // column is added.
            Assert.Equal(new[] { "PhoneNumber", "Email", "FirstName", "LastName", "MiddleName" }, group.Columns.Select(c => c.Title));
            // Without the statistics flag, the counts are expected to come back null.
            Assert.Null(Client.ContactGroups.Get(id).TotalContacts);
        }

        [Fact]
        public void ContactGroupsAreSearchedAndPaged()
        {
            Client.ContactGroups.Add("Клиенты Москва");
            Client.ContactGroups.Add("Клиенты Казань");
            Client.ContactGroups.Add("Поставщики");

            // The lower-case search still matches both groups that start with a capital; offset 1
            // with limit 1 skips Москва, the first added, and leaves Казань, while Total counts
            // both matches, not just the page.
            var page = Client.ContactGroups.GetCollection("клиенты", offset: 1, limit: 1);

            Assert.Equal(2, page.Total);
            Assert.Equal("Клиенты Казань", page.Items.Single().Name);
        }

        [Fact]
        public void ContactGroupIsRenamedAndDeleted()
        {
            var id = NewGroup();

            Assert.Equal("Покупатели", Client.ContactGroups.Update(id, "Покупатели").Name);
            Client.ContactGroups.Delete(id);
            // Zero assumes the deleted group was the only one in the account.
            Assert.Equal(0, Client.ContactGroups.GetCollection().Total);
        }

        [Fact]
        public void ColumnIsAddedGotUpdatedMovedAndDeleted()
        {
            var id = NewGroup();

            // The new column goes in at index 1 of the five standard ones, making six.
            var added = Client.ContactGroupsColumns.Add(id, "City", DataColumnType.String, 1);
            Assert.Equal(1, added.Index);
            Assert.Equal("City", Client.ContactGroupsColumns.Get(id, 1).Title);
            Assert.Equal("Town", Client.ContactGroupsColumns.Update(id, 1, "Town").Title);
            // Moving it to index 5 puts it last of the six, and deleting index 5 then removes it.
            Assert.Equal(5, Client.ContactGroupsColumns.Update(id, 1, 5).Index);
            Client.ContactGroupsColumns.Delete(id, 5);

            var columns = Client.ContactGroupsColumns.GetCollection(id);
            Assert.Equal(5, columns.Total);
            Assert.DoesNotContain(columns.Items, c => c.Title == "Town");
            // After the delete the remaining indexes must again run 0 to 4 with no gap.
            Assert.Equal(Enumerable.Range(0, 5), columns.Items.Select(c => c.Index));
        }

        [Fact]
        public void ContactIsAddedGotUpdatedAndDeleted()
        {
            var groupId = NewGroup();
            var contact = Client.Contacts.Add(groupId, new Dictionary<string, object> { { "FirstName", "Анна" } });

            Assert.Equal("Анна", Client.Contacts.Get(contact.Id).Data["FirstName"]);
            Assert.Equal("Петрова", Client.Contacts.Update(contact.Id, new Dictionary<string, string> { { "LastName", "Петрова" } }).Data["LastName"]);
            Client.Contacts.Delete(contact.Id);
            // A contact that no longer exists must make Get fail rather than return an empty
            // contact.
            Assert.Throws<HttpRequestException>(() => Client.Contacts.Get(contact.Id));
        }

        [Fact]
        public void ContactIsDeletedFromItsGroup()
        {
            var groupId = NewGroup("79120000001");
            var contact = Client.Contacts.GetCollection(groupId).Items.Single();

            // This overload names the group as well as the contact.
            Client.Contacts.Delete(groupId, contact.Id);

            Assert.Equal(0, Client.Contacts.GetCollection(groupId).Total);
        }

        [Fact]
        public void ContactsOfGroupAreSearchedOrderedAndPaged()
        {
            var groupId = NewGroup();
            foreach (var name in new[] { "Борис", "Анна", "Вера", "Алла" })
            {
                Client.Contacts.Add(groupId, new Dictionary<string, string> { { "FirstName", name } });
            }

            // Борис has no а, so three names match; ordered descending they are Вера, Анна, Алла,
            // and offset 1 with limit 2 leaves Анна and Алла.
            var page = Client.Contacts.GetCollection(groupId, "а", "FirstName", OrderDestination.DESC, 1, 2);

            Assert.Equal(3, page.Total);
            Assert.Equal(new[] { "Анна", "Алла" }, page.Items.Select(c => c.Data["FirstName"]));
        }

        [Fact]
        public void TyposShowCleanNamesAndGoOnApproveAndCustom()
        {
            var groupId = NewGroup();
            // The first contact's names are untidy, the second is only lower case and Вера is
            // already clean, so two typos are expected.
            var first = Client.Contacts.Add(groupId, new Dictionary<string, string> { { "FirstName", "  анна " }, { "LastName", "ПЕТРОВА   иванова" } });
            var second = Client.Contacts.Add(groupId, new Dictionary<string, string> { { "FirstName", "иван" } });
            Client.Contacts.Add(groupId, new Dictionary<string, string> { { "FirstName", "Вера" } });

            Assert.Equal(2, Client.ContactGroupTypos.GetCollection(groupId).Total);
            var typo = Client.ContactGroupTypos.Get(first.Id, groupId);
            Assert.Equal("  анна ", typo.SourceFirstName);
            Assert.Equal("Анна", typo.CleanedFirstName);
            // Cleaning trims and collapses spaces and leaves the value with only its first letter
            // in capitals: ПЕТРОВА   иванова becomes Петрова иванова.
            Assert.Equal("Петрова иванова", typo.CleanedLastName);

            Client.ContactGroupTypos.Approve(first.Id, groupId);
            Client.ContactGroupTypos.Custom(second.Id, groupId, new ApproveTypoWithCustomCorrectionRequest { CleanedFirstName = "Иоанн" });

            // Approve writes the cleaned value into the contact, and Custom writes the given one
            // instead; after both no typo remains.
            Assert.Equal("Петрова иванова", Client.Contacts.Get(first.Id).Data["LastName"]);
            Assert.Equal("Иоанн", Client.Contacts.Get(second.Id).Data["FirstName"]);
            Assert.Equal(0, Client.ContactGroupTypos.GetCollection(groupId).Total);
        }

        [Fact]
        public void BlackListPhoneNumberIsAddedGotSearchedUpdatedAndDeleted()
        {
            var added = Client.BlackListPhoneNumbers.Add("8 912 3456789", "asked to stop");
            Client.BlackListPhoneNumbers.Add("79120000000");

            // The number is stored in one form: spaces dropped and the leading 8 replaced by 7.
            Assert.Equal("79123456789", added.PhoneNumber);
            // The lookup number is written differently but should find the same entry.
            Assert.Equal("asked to stop", Client.BlackListPhoneNumbers.Get("+7 912 345 67 89").Comments);
            Assert.Equal(2, Client.BlackListPhoneNumbers.GetCollection().Total);
            // The search string matches the comment, not the number.
            Assert.Equal("79123456789", Client.BlackListPhoneNumbers.GetCollection(searchString: "stop").Items.Single().PhoneNumber);
            Assert.Single(Client.BlackListPhoneNumbers.GetCollection(limit: 1).Items);
            // Both entries were added just now, so an end a minute ago excludes them and a window
            // around now includes both.
            Assert.Equal(0, Client.BlackListPhoneNumbers.GetCollection(endUtcDateTime: DateTime.UtcNow.AddMinutes(-1)).Total);
            Assert.Equal(2, Client.BlackListPhoneNumbers.GetCollection(DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow.AddMinutes(1)).Total);
            Assert.Equal("complained", Client.BlackListPhoneNumbers.Update("79123456789", "complained").Comments);
            Client.BlackListPhoneNumbers.Delete("79123456789");
            Assert.Equal(1, Client.BlackListPhoneNumbers.GetCollection().Total);
        }

        [Fact]
        public void BlackListEmailIsAddedGotSearchedUpdatedAndDeleted()
        {
            Client.BlackListEmailAddresses.Add("anna@mail.example", "bounced");
            Client.BlackListEmailAddresses.Add("ivan@mail.example");

            Assert.Equal("bounced", Client.BlackListEmailAddresses.Get("anna@mail.example").Comments);
            Assert.Equal("ivan@mail.example", Client.BlackListEmailAddresses.GetCollection(searchString: "ivan").Items.Single().Email);
            Assert.Single(Client.BlackListEmailAddresses.GetCollection(offset: 1).Items);
            // The first positional argument is a start a minute ahead, which leaves no entry.
            Assert.Equal(0, Client.BlackListEmailAddresses.GetCollection(DateTime.UtcNow.AddMinutes(1)).Total);
            Assert.Equal("unsubscribed", Client.BlackListEmailAddresses.Update("anna@mail.example", "unsubscribed").Comments);
            Client.BlackListEmailAddresses.Delete("anna@mail.example");
            Assert.Equal(1, Client.BlackListEmailAddresses.GetCollection().Total);
        }

        [Fact]
        public void ContactIsFlaggedByTheBlackLists()
        {
            var groupId = NewGroup();
            Client.BlackListPhoneNumbers.Add("79123456789");
            Client.BlackListEmailAddresses.Add("anna@mail.example");

            // The contact's number is written with 8 and dashes yet should still match the
            // black-listed 79123456789.
            var contact = Client.Contacts.Add(groupId, new Dictionary<string, string> { { "PhoneNumber", "8 912 345-67-89" }, { "Email", "anna@mail.example" } });
            var other = Client.Contacts.Add(groupId, new Dictionary<string, string> { { "PhoneNumber", "79120000000" } });

            Assert.True(contact.PhoneNumberInBlackList);
            Assert.True(contact.EmailInBlackList);
            Assert.False(other.PhoneNumberInBlackList);
        }

        [Fact]
        public void WrongKeyUnknownIdShortNameAndForeignDataKeyAreRefused()
        {
            var groupId = NewGroup();

            Assert.Throws<HttpRequestException>(() => new ApiClient("wrong", Url).ContactGroups.GetCollection());
            Assert.Throws<HttpRequestException>(() => Client.ContactGroups.Get("unknown"));
            // The two-letter name and the key that is no column of the group are both expected to
            // fail.
            Assert.Throws<HttpRequestException>(() => Client.ContactGroups.Add("Ab"));
            Assert.Throws<HttpRequestException>(() => Client.Contacts.Add(groupId, new Dictionary<string, string> { { "Nickname", "Аня" } }));
        }
    }
}
