/*
 * Part of the stand-in for the messaging service (see Program.cs): reading requests, paging,
 * ordering and writing answers, with Newtonsoft.Json as the client uses it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using SelleVik.Zaldator.Api.Client;
using SelleVik.Zaldator.Api.Client.Responses;

namespace MessagingService
{
    /// <summary>
    /// Ends a request with the given status code.
    /// </summary>
    public class StatusException : Exception
    {
        public StatusException(int statusCode)
        {
            StatusCode = statusCode;
        }

        public int StatusCode { get; }
    }

    public static class Http
    {
        public const string BodyKey = "body";

        public static string NewId()
        {
            return Guid.NewGuid().ToString("N");
        }

        public static void Get(this WebApplication app, string pattern, Func<HttpContext, object> handler)
        {
            app.MapGet(pattern, (RequestDelegate)(context => Answer(context, handler)));
        }

        public static void Post(this WebApplication app, string pattern, Func<HttpContext, object> handler)
        {
            app.MapPost(pattern, (RequestDelegate)(context => Answer(context, handler)));
        }

        public static string Route(this HttpContext context, string name)
        {
            return (string)context.Request.RouteValues[name];
        }

        /// <summary>
        /// The query value, or an empty string where the query lacks it.
        /// </summary>
        public static string Query(this HttpContext context, string name)
        {
            return context.Request.Query[name].ToString();
        }

        public static bool QueryBool(this HttpContext context, string name)
        {
            return bool.TryParse(context.Query(name), out var value) && value;
        }

        /// <summary>
        /// Whether the value lies between the query's startUtcDateTime and endUtcDateTime, each
        /// in the client's UTC format and each optional.
        /// </summary>
        public static bool InDates(this HttpContext context, DateTime value)
        {
            return value >= (QueryDate(context, "startUtcDateTime") ?? DateTime.MinValue)
                && value <= (QueryDate(context, "endUtcDateTime") ?? DateTime.MaxValue);
        }

        /// <summary>
        /// The body read as T; with validate set, also checked against T's DataAnnotations.
        /// </summary>
        public static T Body<T>(this HttpContext context, bool validate = false)
        {
            var body = JsonConvert.DeserializeObject<T>((string)context.Items[BodyKey]);
            if (body == null || validate && !Validator.TryValidateObject(body, new ValidationContext(body), null, true))
            {
                throw new StatusException(StatusCodes.Status400BadRequest);
            }

            return body;
        }

        /// <summary>
        /// The page that limit and offset ask for, with the count of all items as Total.
        /// </summary>
        public static CollectionResponse<T> Page<T>(this HttpContext context, IEnumerable<T> items)
        {
            var all = items.ToList();
            var offset = int.TryParse(context.Query("offset"), out var o) ? o : 0;
            var limit = int.TryParse(context.Query("limit"), out var l) ? l : 50;
            return new CollectionResponse<T> { Items = all.Skip(offset).Take(limit).ToList(), Total = all.Count };
        }

        /// <summary>
        /// The items in the order of the query's orderBy key and orderDestination, else as they are.
        /// </summary>
        public static IEnumerable<T> Ordered<T>(this HttpContext context, IEnumerable<T> items, Func<T, string, object> key)
        {
            var orderBy = context.Query("orderBy");
            if (orderBy == string.Empty)
            {
                return items;
            }

            return context.Query("orderDestination") == "DESC"
                ? items.OrderByDescending(i => key(i, orderBy))
                : items.OrderBy(i => key(i, orderBy));
        }

        /// <summary>
        /// Whether the query is empty or a part of one of the values, case aside.
        /// </summary>
        public static bool Matches(string query, params string[] values)
        {
            return query == string.Empty || values.Any(v => v != null && v.Contains(query, StringComparison.OrdinalIgnoreCase));
        }

        public static T Find<T>(IEnumerable<T> items, Func<T, bool> match)
            where T : class
        {
            return items.FirstOrDefault(match) ?? throw new StatusException(StatusCodes.Status404NotFound);
        }

        private static DateTime? QueryDate(HttpContext context, string name)
        {
            var value = context.Query(name);
            return value == string.Empty
                ? (DateTime?)null
                : DateTime.ParseExact(value, ApiClient.WebUtcFormat, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
        }

        private static Task Answer(HttpContext context, Func<HttpContext, object> handler)
        {
            var answer = JsonConvert.SerializeObject(handler(context));
            context.Response.ContentType = "application/json";
            return context.Response.WriteAsync(answer);
        }
    }
}
