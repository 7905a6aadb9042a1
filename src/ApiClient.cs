/*
 * Hands one shared HttpClient to every endpoint object, so all endpoint calls use the same base
 * address and Authorization header. The full constructor sets both on the client before it creates
 * the endpoints. The endpoint fields are public and writable, so a caller can replace any of them
 * after construction.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;

using SelleVik.Zaldator.Api.Client.Endpoints;

namespace SelleVik.Zaldator.Api.Client
{
    public class ApiClient
    {
        private readonly HttpClient _httpClient = new HttpClient();
        
        /// <summary>
        /// In .NET custom format strings T and Z are not specifiers and are copied as literal
        /// characters. The DateTime being formatted must therefore already hold UTC, because no
        /// conversion happens.
        /// </summary>
        public const string WebUtcFormat = "yyyy-MM-ddTHH:mm:ssZ";
        
        private const string BaseApiUrl = "https://api.messaging.example";
        
        /// <summary>
        /// Delegates to the two-argument constructor with the built-in base address.
        /// </summary>
        public ApiClient(string apiKey)
            : this(apiKey, BaseApiUrl)
        { }
        
        public ApiClient(string apiKey, string baseApiUrl)
        {
            // new Uri throws on a relative or malformed string, so baseApiUrl must be an absolute
            // address.
            _httpClient.BaseAddress = new Uri(baseApiUrl);
            // Every request sent through the shared client carries the header Authorization:
            // ApiKey followed by the key.
            _httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("ApiKey", apiKey);
            
            // Every endpoint receives this same HttpClient instance, so they share its connection
            // pool and default headers.
            SingleSms = new SingleSmsEndpoint(_httpClient);
            Balance = new BalanceEndpoint(_httpClient);
            AutoSmsSendings = new AutoSmsSendingsEndpoint(_httpClient);
            BlackListEmailAddresses = new BlackListEmailAddressesEndpoint(_httpClient);
            EmailAddresses = new EmailAddressesEndpoint(_httpClient);
            SmsSenderIds = new SmsSenderIdsEndpoint(_httpClient);
            SmsSendings = new SmsSendingsEndpoint(_httpClient);
            SubAccounts = new SubAccountsEndpoint(_httpClient);
            ContactGroups = new ContactGroupsEndpoint(_httpClient);
            ContactGroupTypos = new ContactGroupTyposEndpoint(_httpClient);
            Contacts = new ContactsEndpoint(_httpClient);
            ContactGroupsColumns = new ContactGroupsColumnsEndpoint(_httpClient);
            BlackListPhoneNumbers = new BlackListPhoneNumberEndpoint(_httpClient);
            EmailSendings = new EmailSendingEndpoint(_httpClient);
            SingleEmail = new SingleEmailEndpoint(_httpClient);
            Locations = new LocationsEndpoint(_httpClient);
            AdditionalServices = new AdditionalServicesEndpoint(_httpClient);
        }
        
        public SingleSmsEndpoint SingleSms;
        
        public BalanceEndpoint Balance;
        
        public AutoSmsSendingsEndpoint AutoSmsSendings;
        
        public BlackListEmailAddressesEndpoint BlackListEmailAddresses;
        
        public BlackListPhoneNumberEndpoint BlackListPhoneNumbers;

        public EmailAddressesEndpoint EmailAddresses;
        
        public EmailSendingEndpoint EmailSendings;
        
        public SmsSenderIdsEndpoint SmsSenderIds;
        
        public SmsSendingsEndpoint SmsSendings;
        
        public SubAccountsEndpoint SubAccounts;
        
        public ContactGroupsEndpoint ContactGroups;
        
        public ContactGroupTyposEndpoint ContactGroupTypos;
        
        public ContactsEndpoint Contacts;
        
        public ContactGroupsColumnsEndpoint ContactGroupsColumns;
        
        public SingleEmailEndpoint SingleEmail;
        
        public LocationsEndpoint Locations;
        
        public AdditionalServicesEndpoint AdditionalServices;
    }
}
