using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Xml.Linq;
using MS.Programs.Properties;

namespace MS.Functions
{
    /// <summary>
    /// The official rouble rates, from the rates service: its daily rates (ValCurs of Valute with
    /// NumCode, CharCode, Nominal, Name and Value) and its list of currencies.
    /// </summary>
    public static class CurrencyFunctions
    {
        private static readonly HttpClient Http = new HttpClient();

        /// <summary>
        /// The rate of the currency (letters or ОКВ code) on the date: for one unit when forOne,
        /// else for the service's nominal (100 yen...). An ArgumentException tells of a date
        /// without rates or a currency without a rate.
        /// </summary>
        public static decimal GetCurrency(DateTime date, string currency = "USD", bool forOne = false) =>
            Rate(Daily(date) ?? throw new ArgumentException($"Нет курсов валют на {date:dd.MM.yyyy}"), date, currency, forOne);

        private static decimal Rate(XElement daily, DateTime date, string currency, bool forOne)
        {
            var valute = daily.Elements("Valute").FirstOrDefault(v => string.Equals((string)v.Element("CharCode"), currency, StringComparison.OrdinalIgnoreCase) || (string)v.Element("NumCode") == currency)
                ?? throw new ArgumentException($"Нет курса валюты «{currency}» на {date:dd.MM.yyyy}");
            decimal value = decimal.Parse(((string)valute.Element("Value")).Replace(',', '.'), CultureInfo.InvariantCulture);
            return forOne ? value / int.Parse((string)valute.Element("Nominal")) : value;
        }

        /// <summary>
        /// The rate for one unit on each date of the period that has rates.
        /// </summary>
        public static List<(DateTime Date, decimal Rate)> GetCurrencyPeriod(DateTime dateFrom, DateTime dateTo, string currency = "USD")
        {
            var rates = new List<(DateTime, decimal)>();
            for (var date = dateFrom.Date; date <= dateTo.Date; date = date.AddDays(1))
            {
                var daily = Daily(date);
                if (daily != null)
                {
                    rates.Add((date, Rate(daily, date, currency, true)));
                }
            }
            return rates;
        }

        /// <summary>
        /// The currencies the service has rates of: their letters and names.
        /// </summary>
        public static List<(string Code, string Name)> GetCurrencyList() =>
            Get("list").Elements("Item").Select(i => ((string)i.Element("ISO_Char_Code"), (string)i.Element("Name"))).ToList();

        private static XElement Daily(DateTime date) => Get("daily?date_req=" + date.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture));

        /// <summary>
        /// The service's answer; null when it has none (404).
        /// </summary>
        private static XElement Get(string query)
        {
            var (status, body) = HttpFunctions.Send(() => Http.GetAsync(Settings.Default.UrlRates + query));
            if (status == HttpStatusCode.NotFound)
            {
                return null;
            }
            return (int)status / 100 == 2 ? XElement.Parse(body) : throw new HttpRequestException(body);
        }
    }
}
