/*
 * Runs a small HTTP server for one test on a loopback port. The constructor finds a free port,
 * starts an HttpListener on it and hands Listen to a background task. Each request's path and
 * decoded form fields go into Requests, and the reply uses whatever Status and Body hold at that
 * moment. Dispose closes the listener, which ends the loop.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace ProXL.Tests
{
    /// <summary>
    /// A test's own HTTP server on a free loopback port: keeps each request's path and form fields
    /// and answers with the status and body set.
    /// </summary>
    internal sealed class Server : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();

        internal Server(int status = 200, string body = "OK")
        {
            Status = status;
            Body = body;
            // Port 0 lets the system choose an unused port, and the probe is stopped at once so
            // HttpListener can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Url = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
            probe.Stop();
            _listener.Prefixes.Add(Url);
            _listener.Start();
            Task.Run(Listen);
        }

        internal string Url { get; }

        internal int Status { get; set; }

        internal string Body { get; set; }

        /// <summary>
        /// A blocking collection, so a test can Take the next request and wait until the background
        /// loop has added it.
        /// </summary>
        internal BlockingCollection<(string Path, Dictionary<string, string> Form)> Requests { get; } = new BlockingCollection<(string, Dictionary<string, string>)>();

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    // GetContext throws once Dispose has closed the listener, and returning here
                    // ends the background task.
                    return;
                }
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                // Reads the body as form encoding: "a=1&b=x+y" gives a → "1" and b → "x y". Each
                // '+' becomes a space before the percent escapes are undone.
                var form = body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split('='))
                    .ToDictionary(p => Uri.UnescapeDataString(p[0].Replace('+', ' ')), p => Uri.UnescapeDataString(p[1].Replace('+', ' ')));
                Requests.Add((context.Request.Url.AbsolutePath, form));
                // Body and Status are read per request, so a test may change them between calls.
                byte[] bytes = Encoding.UTF8.GetBytes(Body);
                context.Response.StatusCode = Status;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public void Dispose() => _listener.Close();
    }
}
