using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using MS.Programs.Properties;

namespace MS.Functions
{
    /// <summary>
    /// Functions that ask the services over HTTP.
    /// </summary>
    public static class HttpFunctions
    {
        private static readonly HttpClient Http = new HttpClient();

        /// <summary>
        /// The text translated into the language "to" (a code such as "en") from the language "from"
        /// (null: the service finds it) by the translation service with the user's key. Without a
        /// key, with a key the service refuses, or with no balance left on it, the answer is the
        /// message that tells the user so; a service that fails otherwise raises an error.
        /// </summary>
        public static string Translate(string text, string to, string apiKey, string from = null)
        {
            if (string.IsNullOrWhiteSpace(apiKey))
            {
                return "Задайте API ключ в личном кабинете программы";
            }
            var fields = new Dictionary<string, string> { ["text"] = text, ["to"] = to, ["key"] = apiKey };
            if (from != null)
            {
                fields["from"] = from;
            }
            var (status, body) = Send(() => Http.PostAsync(Settings.Default.UrlTranslate, new FormUrlEncodedContent(fields)));
            switch (status)
            {
                case HttpStatusCode.OK:
                    return body;
                case HttpStatusCode.Forbidden:
                    return "Указанный API ключ недействителен";
                case HttpStatusCode.PaymentRequired:
                    return "Пополните баланс для перевода текста";
                default:
                    throw new HttpRequestException(body);
            }
        }

        /// <summary>
        /// The exact time now, from the time service ("yyyy-MM-ddTHH:mm:ss").
        /// </summary>
        public static DateTime ExactTime() =>
            DateTime.ParseExact(Text(Settings.Default.UrlTime), "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);

        /// <summary>
        /// The text of the page at the address; an error when it can't be had.
        /// </summary>
        public static string Text(string url)
        {
            var (status, body) = Send(() => Http.GetAsync(url));
            return status == HttpStatusCode.OK ? body : throw new HttpRequestException(body);
        }

        /// <summary>
        /// Runs the request apart from the caller's thread, whose context the wait would block.
        /// </summary>
        internal static (HttpStatusCode Status, string Body) Send(Func<Task<HttpResponseMessage>> request)
        {
            var response = Task.Run(request).Result;
            return (response.StatusCode, response.Content.ReadAsStringAsync().Result);
        }
    }
}
