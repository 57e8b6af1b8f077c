// Stand-in for the outside servers the program calls (they can't be reached from these machines):
// one HttpListener on 127.0.0.1 and the port given on the command line. The maker's server: the
// update feed (data/update/<program>.xml), activation (always refused), feedback and error reports
// (appended to feedback.log and errors.log in the data folder, so a run can read what arrived).
namespace Services
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;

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
