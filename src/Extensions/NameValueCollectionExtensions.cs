using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Web;
using SelleVik.Zaldator.Api.Client.Requests;

namespace SelleVik.Zaldator.Api.Client.Extensions
{
    /// <summary>
    ///     Расширения для NameValueCollection.
    /// </summary>
    public static class NameValueCollectionExtensions
    {
        /// <summary>
        ///     Добавляет базовые параметры запроса на страницирование.
        /// </summary>
        /// <param name="collection">
        ///     Коллекция базовых параметров запроса.
        /// </param>
        /// <param name="request">
        ///     Параметры запроса на страницирование.
        /// </param>
        public static void AppendCollectionRequest(this NameValueCollection collection, ICollectionRequest request)
        {
            collection.Add("limit", request.Limit.ToString(CultureInfo.InvariantCulture));
            collection.Add("offset", request.Offset.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        ///     Добавляет параметры запроса на страницирование.
        ///     <param name="collection">
        ///         Коллекция параметров запроса.
        ///     </param>
        ///     <param name="request">
        ///         Параметры запроса на страницирование.
        ///     </param>
        /// </summary>
        public static void AppendSearchableCollectionRequest(this NameValueCollection collection, SearchableCollectionRequest request)
        {
            collection.AppendCollectionRequest(request);

            if (!string.IsNullOrWhiteSpace(request.OrderBy))
            {
                collection.Add("orderBy", request.OrderBy);
            }

            if (request.OrderDestination.HasValue)
            {
                collection.Add("orderDestination", request.OrderDestination.Value.ToString("G"));
            }

            if (!string.IsNullOrWhiteSpace(request.SearchQuery))
            {
                collection.Add("searchQuery", request.SearchQuery);
            }
        }

        /// <summary>
        ///     Добавляет дату и время.
        /// </summary>
        /// <param name="collection">
        ///     Коллекция параметров.
        /// </param>
        /// <param name="key">
        ///     Ключ параметра.
        /// </param>
        /// <param name="value">
        ///     Значение.
        /// </param>
        public static void AppendDateTime(this NameValueCollection collection, string key, DateTime? value)
        {
            if (value.HasValue)
            {
                var utcValue = value.Value.Kind == DateTimeKind.Local ? value.Value.ToUniversalTime() : value.Value;
                collection.Add(key, utcValue.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        ///     Корректная сборка параметров запроса из массива объектов <see cref="NameValueCollection" />
        /// </summary>
        /// <param name="parameters">
        ///     Значения
        /// </param>
        /// <returns>
        ///     Данные в формате key1=value1&amp;key2=value2
        /// </returns>
        public static string ConstructQueryString(this NameValueCollection parameters)
        {
            var items = new List<string>();
            foreach (string name in parameters)
            {
                items.Add(name + "=" + HttpUtility.UrlEncode(parameters[name]));
            }

            return string.Join("&", items.ToArray());
        }
    }
}
