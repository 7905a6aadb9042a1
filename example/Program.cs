/*
 * The library's example: adds a contact group and two contacts, prints the SMS sending's cost,
 * sends one single SMS and prints the balance.
 * Run: dotnet run --project example -- http://127.0.0.1:5080 <key>
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelleVik.Zaldator.Api.Client;

namespace Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var client = new ApiClient(args[1], args[0]);

            var group = client.ContactGroups.Add("Example customers");
            client.Contacts.Add(group.Id, new Dictionary<string, string> { { "FirstName", "Анна" }, { "PhoneNumber", "+7 (912) 345-67-89" } });
            client.Contacts.Add(group.Id, new Dictionary<string, string> { { "FirstName", "Иван" }, { "PhoneNumber", "8 912 765-43-21" } });

            var cost = client.SmsSendings.GetCost(group.Id, "Скидка 10% для наших клиентов", string.Empty, false, string.Empty);
            Console.WriteLine($"SMS sending cost: {cost.Total.TotalReceivers} recipients, {cost.Total.TotalSegments} segments, {cost.Total.TotalCost}");

            var senderId = client.SmsSenderIds.GetCollection().Items.First();
            var sms = client.SingleSms.Send("+7 (912) 345-67-89", "Ваш заказ готов", senderId);
            Console.WriteLine($"Single SMS to {sms.PhoneNumber}: {sms.Status}, cost {sms.Cost}");

            Console.WriteLine($"Balance: {client.Balance.GetBalance()}");
        }
    }
}
