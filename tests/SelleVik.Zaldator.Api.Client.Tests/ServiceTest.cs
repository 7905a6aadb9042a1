using System;
using System.Collections.Generic;
using System.Linq;
using MessagingService;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;

namespace SelleVik.Zaldator.Api.Client.Tests
{
    /// <summary>
    /// Starts the stand-in service in-process on a free loopback port, with a fresh account, for
    /// each test, and points an ApiClient at it.
    /// </summary>
    public abstract class ServiceTest : IDisposable
    {
        private readonly WebApplication _app = Program.Build(new[] { "--urls", "http://127.0.0.1:0" });

        protected ServiceTest()
        {
            _app.StartAsync().Wait();
            Account = _app.Services.GetRequiredService<Account>();
            Url = _app.Urls.First();
            Client = new ApiClient(Account.ApiKey, Url);
        }

        protected Account Account { get; }

        protected ApiClient Client { get; }

        protected string Url { get; }

        /// <summary>
        /// Adds a group with one contact for each value: an e-mail address where it holds @,
        /// else a phone number.
        /// </summary>
        protected string NewGroup(params string[] phoneNumbersAndEmails)
        {
            var id = Client.ContactGroups.Add("Клиенты").Id;
            foreach (var value in phoneNumbersAndEmails)
            {
                Client.Contacts.Add(id, new Dictionary<string, string> { { value.Contains('@') ? "Email" : "PhoneNumber", value } });
            }

            return id;
        }

        public void Dispose()
        {
            _app.DisposeAsync().AsTask().Wait();
        }
    }
}
