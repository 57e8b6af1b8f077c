using System.Collections.Generic;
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
            // Run apart from the caller's thread, whose context the wait would block.
            var response = Task.Run(() => Http.PostAsync(Settings.Default.UrlTranslate, new FormUrlEncodedContent(fields))).Result;
            string body = response.Content.ReadAsStringAsync().Result;
            switch (response.StatusCode)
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
    }
}
