// Stand-in for the outside servers the program calls (they can't be reached from these machines):
// one HttpListener on 127.0.0.1 and the port given on the command line. The maker's server: the
// update feed (data/update/<program>.xml), activation (always refused), feedback and error reports
// (appended to feedback.log and errors.log in the data folder, so a run can read what arrived).
// The organisation service: an organisation's card by INN (data/flex/party/<inn>.json). The
// translation service: word by word between Russian and English from a dictionary
// (data/translate/ru-en.txt), for the keys of data/translate/keys.txt that have a balance. The
// official currency rates: a day's rates (data/rates/<yyyy-MM-dd>.xml) and the list of currencies
// (data/rates/list.xml). The exact time: this machine's clock.
namespace Services
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Text.RegularExpressions;

    internal static class Program
    {
        private static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");

        private static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8765;
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Console.WriteLine($"Services: http://127.0.0.1:{port}/");
            while (true)
            {
                var context = listener.GetContext();
                try
                {
                    Answer(context);
                }
                catch (Exception ex)
                {
                    Reply(context, 500, ex.Message);
                }
            }
        }

        private static void Answer(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath.Trim('/');
            var form = Form(context.Request);
            switch (path.Split('/')[0])
            {
                case "update":
                    string file = Path.Combine(Data, "update", Path.GetFileName(path));
                    Reply(context, File.Exists(file) ? 200 : 404, File.Exists(file) ? File.ReadAllText(file) : "Нет такой ленты обновлений", "text/xml");
                    break;
                case "activate":
                    Reply(context, 403, "ключ не найден");
                    break;
                case "flex":
                    string card = Path.Combine(Data, "flex", "party", Path.GetFileName(path) + ".json");
                    Reply(context, File.Exists(card) ? 200 : 404, File.Exists(card) ? File.ReadAllText(card) : "Организация не найдена", "application/json");
                    break;
                case "rates":
                    string rates = Path.Combine(Data, "rates", path.EndsWith("list") ? "list.xml"
                        : DateTime.TryParseExact(context.Request.QueryString["date_req"], "dd.MM.yyyy", null, System.Globalization.DateTimeStyles.None, out var date) ? date.ToString("yyyy-MM-dd") + ".xml" : "-");
                    Reply(context, File.Exists(rates) ? 200 : 404, File.Exists(rates) ? File.ReadAllText(rates) : "Нет курсов на эту дату", "text/xml");
                    break;
                case "time":
                    Reply(context, 200, DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
                    break;
                case "translate":
                    Translate(context, form);
                    break;
                case "feedback":
                case "error":
                    File.AppendAllText(Path.Combine(Data, path == "error" ? "errors.log" : "feedback.log"),
                        $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\n" + string.Concat(form.Select(f => $"{f.Key}: {f.Value}\n")) + "\n");
                    Reply(context, 200, "OK");
                    break;
                default:
                    Reply(context, 404, "Нет такой службы");
                    break;
            }
        }

        /// <summary>
        /// The text, its words put from its language ("from", else Russian when it has Cyrillic
        /// letters, else English) into the language "to"; a word the dictionary lacks stays as it is.
        /// </summary>
        private static void Translate(HttpListenerContext context, Dictionary<string, string> form)
        {
            var keys = File.ReadAllLines(Path.Combine(Data, "translate", "keys.txt")).Select(l => l.Split(' ')).Where(p => p.Length == 2)
                .ToDictionary(p => p[0], p => long.Parse(p[1]));
            if (!form.TryGetValue("key", out string key) || !keys.TryGetValue(key, out long balance))
            {
                Reply(context, 403, "Ключ недействителен");
                return;
            }
            if (balance <= 0)
            {
                Reply(context, 402, "Баланс исчерпан");
                return;
            }
            string text = form.TryGetValue("text", out string t) ? t : "";
            string from = form.TryGetValue("from", out string f) ? f : Regex.IsMatch(text, @"\p{IsCyrillic}") ? "ru" : "en";
            string to = form.TryGetValue("to", out string l2) ? l2 : "";
            var pairs = File.ReadAllLines(Path.Combine(Data, "translate", "ru-en.txt")).Select(l => l.Split('=')).Where(p => p.Length == 2).ToList();
            Dictionary<string, string> words;
            if (from == "ru" && to == "en")
            {
                words = pairs.ToDictionary(p => p[0].Trim(), p => p[1].Trim(), StringComparer.OrdinalIgnoreCase);
            }
            else if (from == "en" && to == "ru")
            {
                words = pairs.ToDictionary(p => p[1].Trim(), p => p[0].Trim(), StringComparer.OrdinalIgnoreCase);
            }
            else if (from == to)
            {
                words = new Dictionary<string, string>();
            }
            else
            {
                Reply(context, 400, $"Перевод с «{from}» на «{to}» не поддерживается");
                return;
            }
            Reply(context, 200, Regex.Replace(text, @"\p{L}+", m => !words.TryGetValue(m.Value, out string w) ? m.Value
                : char.IsUpper(m.Value[0]) ? char.ToUpper(w[0]) + w.Substring(1) : w));
        }

        /// <summary>
        /// The fields of a form-urlencoded body.
        /// </summary>
        private static Dictionary<string, string> Form(HttpListenerRequest request)
        {
            string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
            return body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split(new[] { '=' }, 2))
                .ToDictionary(p => Decode(p[0]), p => p.Length > 1 ? Decode(p[1]) : "");
        }

        private static string Decode(string text) => Uri.UnescapeDataString(text.Replace('+', ' '));

        private static void Reply(HttpListenerContext context, int status, string text, string type = "text/plain")
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            context.Response.StatusCode = status;
            context.Response.ContentType = type + "; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
