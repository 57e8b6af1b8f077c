namespace MS.DataFlexWrapper
{
    using System.Net;
    using System.Net.Http;
    using System.Threading.Tasks;
    using MS.DataFlexWrapper.Clients;
    using Newtonsoft.Json;

    /// <summary>
    /// The client of the data services the maker's programs use (organisation lookup...), at the
    /// address it is given.
    /// </summary>
    public class FlexAPI
    {
        private static readonly HttpClient Http = new HttpClient();

        public FlexAPI(string url)
        {
            Url = url;
            DaData = new DaDataService(this);
        }

        public string Url { get; }

        /// <summary>
        /// The organisations of the Russian register, by INN.
        /// </summary>
        public DaDataService DaData { get; }

        public class DaDataService
        {
            private readonly FlexAPI _api;

            internal DaDataService(FlexAPI api)
            {
                _api = api;
            }

            /// <summary>
            /// The organisation or individual entrepreneur with the INN; null when the service
            /// knows none.
            /// </summary>
            public async Task<Client> GetClientByInnAsync(string inn)
            {
                var response = await Http.GetAsync(_api.Url + "dadata/party/" + WebUtility.UrlEncode(inn));
                string body = await response.Content.ReadAsStringAsync();
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    return null;
                }
                if (!response.IsSuccessStatusCode)
                {
                    throw new HttpRequestException(body);
                }
                return JsonConvert.DeserializeObject<Client>(body);
            }
        }
    }
}
