using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Threading.Tasks;
using Newtonsoft.Json;
using SelleVik.Zaldator.Api.Client.Extensions;
using SelleVik.Zaldator.Api.Client.Requests;
using SelleVik.Zaldator.Api.Client.Responses;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    /// <summary>
    ///     Базовый класс для работы с API.
    /// </summary>
    public abstract class BaseEndpoint
    {
        /// <summary>
        ///     Подготовленный HttpClient с адресом API и заголовком авторизации.
        /// </summary>
        protected HttpClient HttpClient;

        /// <summary>
        ///     Адрес для доступа к методам API.
        /// </summary>
        private string BaseEndpointUrl { get; set; }

        /// <summary>
        ///     Адрес для доступа к методам API.
        /// </summary>
        protected string EndpointUri => $"/{BaseEndpointUrl}";

        protected BaseEndpoint(HttpClient httpClient, string baseEndpointUrl)
        {
            HttpClient = httpClient;
            BaseEndpointUrl = baseEndpointUrl;
        }

        /// <summary>
        ///     Пустая коллекция параметров запроса.
        /// </summary>
        protected static readonly NameValueCollection EmptyNameValueCollection = new NameValueCollection();

        /// <summary>
        ///     Возвращает строку содержимого Task-запроса.
        /// </summary>
        /// <param name="task">
        ///     Выполняемый запрос.
        /// </param>
        /// <returns>
        ///     Строковое содержимое запроса.
        /// </returns>
        protected static string GetJsonContent(Task<HttpResponseMessage> task)
        {
            var content = task.Result.Content;
            var stringResult = content.ReadAsStringAsync().Result;
            return stringResult;
        }

        /// <summary>
        ///     Корректная строка запроса, формируемая из параметров запроса на страницирование.
        /// </summary>
        /// <param name="request">
        ///     Параметры запроса на страницирование.
        /// </param>
        /// <returns>
        ///     Строка запроса.
        /// </returns>
        protected static string GetCollectionQueryString(ICollectionRequest request)
        {
            var parameters = new NameValueCollection
            {
                {"limit", request.Limit.ToString(CultureInfo.InvariantCulture)},
                {"offset", request.Offset.ToString(CultureInfo.InvariantCulture)}
            };

            return parameters.ConstructQueryString();
        }

        /// <summary>
        ///     Получает адрес запроса.
        /// </summary>
        /// <param name="baseUrl">
        ///     Базовый url-адрес запроса.
        /// </param>
        /// <param name="queryCollection">
        ///     Коллекция параметров запроса.
        /// </param>
        /// <returns>
        ///     Корректный адрес для запроса.
        /// </returns>
        protected static string GetRequestUri(string baseUrl, NameValueCollection queryCollection)
        {
            var queryString = queryCollection.ConstructQueryString();

            var endpointUri = !string.IsNullOrWhiteSpace(queryString)
                ? $"{baseUrl}?{queryString}"
                : baseUrl;

            return endpointUri;
        }

        /// <summary>
        ///     Выполняет метод GET.
        /// </summary>
        /// <param name="queryCollection">
        ///     Коллекция параметров запроса.
        /// </param>
        /// <returns>
        ///     Задачу, после выполнения которой можно получить ответ.
        /// </returns>
        protected Task<HttpResponseMessage> GetQueryTask(NameValueCollection queryCollection)
        {
            return GetQueryTask(queryCollection, EndpointUri);
        }

        /// <summary>
        ///     Выполняет метод GET.
        /// </summary>
        /// <param name="queryCollection">
        ///     Коллекция параметров запроса.
        /// </param>
        /// <param name="endpointUri">
        ///     url-адрес сервера.
        /// </param>
        /// <returns>
        ///     Задачу, после выполнения которой можно получить ответ.
        /// </returns>
        protected Task<HttpResponseMessage> GetQueryTask(NameValueCollection queryCollection, string endpointUri)
        {
            var uri = GetRequestUri(endpointUri, queryCollection);
            var task = HttpClient.GetAsync(uri);
            task.Result.EnsureSuccessStatusCode();
            return task;
        }

        /// <summary>
        ///     Выполняет метод GET.
        /// </summary>
        /// <param name="endpointUri">
        ///     url-адрес сервера.
        /// </param>
        /// <returns>
        ///     Задачу, после выполнения которой можно получить ответ.
        /// </returns>
        protected Task<HttpResponseMessage> GetQueryTask(string endpointUri)
        {
            var task = HttpClient.GetAsync(endpointUri);

            task.Result.EnsureSuccessStatusCode();
            return task;
        }

        /// <summary>
        ///     Выполняет метод POST.
        /// </summary>
        /// <param name="url">
        ///     url-адрес сервера.
        /// </param>
        /// <param name="requestObject">
        ///     Тело запроса.
        /// </param>
        /// <returns>
        ///     Задачу, после выполнения которой можно получить ответ.
        /// </returns>
        protected Task<HttpResponseMessage> PostQueryTask(string url, object requestObject)
        {
            var task = HttpClient.PostAsync(url, requestObject, new JsonMediaTypeFormatter());
            task.Result.EnsureSuccessStatusCode();
            return task;
        }

        /// <summary>
        ///     Выполняет метод POST.
        /// </summary>
        /// <param name="requestObject">
        ///     Тело запроса.
        /// </param>
        /// <returns>
        ///     Задачу, после выполнения которой можно получить ответ.
        /// </returns>
        protected Task<HttpResponseMessage> PostQueryTask(object requestObject)
        {
            return PostQueryTask(EndpointUri, requestObject);
        }

        /// <summary>
        ///     Выполняет метод POST.
        /// </summary>
        /// <param name="requestObject">
        ///     Тело запроса.
        /// </param>
        /// <param name="uriSuffix">
        ///     Суффикс адреса сервера.
        /// </param>
        /// <returns>
        ///     Задачу, после выполнения которой можно получить ответ.
        /// </returns>
        protected Task<HttpResponseMessage> PostQueryTask(object requestObject, string uriSuffix)
        {
            var url = GetCompleteEndpointUrl(uriSuffix);
            var task = HttpClient.PostAsync(url, requestObject, new JsonMediaTypeFormatter());
            task.Result.EnsureSuccessStatusCode();
            return task;
        }

        /// <summary>
        ///     Выполняет метод POST.
        /// </summary>
        /// <returns>
        ///     Задачу, после выполнения которой можно получить ответ.
        /// </returns>
        protected Task<HttpResponseMessage> PostQueryTask(string uriSuffix)
        {
            var url = GetCompleteEndpointUrl(uriSuffix);
            var task = HttpClient.PostAsync(url, new StringContent(string.Empty));
            task.Result.EnsureSuccessStatusCode();
            return task;
        }

        /// <summary>
        ///     Выполнение запроса на получение ответа.
        /// </summary>
        /// <param name="queryCollection">
        ///     Коллекция параметров запроса.
        /// </param>
        /// <typeparam name="T">
        ///     Тип ответа.
        /// </typeparam>
        /// <returns>
        ///     Объект запрошенного типа.
        /// </returns>
        protected CollectionResponse<T> GetCollectionResponse<T>(NameValueCollection queryCollection)
        {
            var task = GetQueryTask(queryCollection, EndpointUri);
            return JsonConvert.DeserializeObject<CollectionResponse<T>>(GetJsonContent(task));
        }

        /// <summary>
        ///     Выполнение запроса на получение ответа.
        /// </summary>
        /// <param name="queryCollection">
        ///     Коллекция параметров запроса.
        /// </param>
        /// <typeparam name="T">
        ///     Тип ответа.
        /// </typeparam>
        /// <returns>
        ///     Объект запрошенного типа.
        /// </returns>
        protected T GetResponse<T>(NameValueCollection queryCollection)
        {
            return GetResponse<T>(queryCollection, string.Empty);
        }

        /// <summary>
        ///     Выполнение запроса на получение ответа.
        /// </summary>
        /// <param name="queryCollection">
        ///     Коллекция параметров запроса.
        /// </param>
        /// <typeparam name="T">
        ///     Тип ответа.
        /// </typeparam>
        /// <param name="urlPrefix">
        ///     Префикс ссылки, по которой будет осуществляться запрос.
        /// </param>
        /// <returns>
        ///     Объект запрошенного типа.
        /// </returns>
        protected T GetResponse<T>(NameValueCollection queryCollection, string urlPrefix)
        {
            var requestUrl = string.IsNullOrWhiteSpace(urlPrefix) ? EndpointUri : $"{EndpointUri}/{urlPrefix}";
            var task = GetQueryTask(queryCollection, requestUrl);
            return GetResponse<T>(task);
        }

        protected static T GetResponse<T>(Task<HttpResponseMessage> task)
        {
            return JsonConvert.DeserializeObject<T>(GetJsonContent(task));
        }

        /// <summary>
        /// Выполнение запроса на получение ответа.
        /// </summary>
        /// <typeparam name="T">
        /// The <see cref="Type"/> of the response object.
        /// </typeparam>
        /// <param name="url">
        /// Полный url-адрес для запроса.
        /// </param>
        /// <returns>
        /// Объект.
        /// </returns>
        protected T GetResponse<T>(string url)
        {
            var task = GetQueryTask(url);
            return GetResponse<T>(task);
        }

        private string GetCompleteEndpointUrl(string uriSuffix)
        {
            return $"{EndpointUri}/{uriSuffix}";
        }
    }
}
