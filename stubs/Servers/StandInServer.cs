// Stands in for the servers the add-in calls, which can't be had here: the sign-in service's token
// endpoint, the licence check, the update server (appcast and file), the news of the communication
// channel, and the receivers of usage, analytics and error reports. An HttpListener on 127.0.0.1
// answering from the files in data/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ServersStandIn
{
    /// <summary>
    /// Answers by the last part of the request path, whatever the port: "token" issues an access
    /// token, "news" lists the news of the asked language to a caller carrying an issued token,
    /// "licence" always refuses, "appcast.xml" (pointing at the address it was asked at) and
    /// "update/NAME" serve the update; every other post is kept in <see cref="Received"/> so a
    /// test reads back what the code sent.
    /// </summary>
    public sealed class StandInServer : IDisposable
    {
        private readonly string dataFolder;
        private readonly HttpListener listener = new HttpListener();
        private readonly List<string> tokens = new List<string>();

        public StandInServer(string dataFolder = null)
        {
            this.dataFolder = dataFolder ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
        }

        /// <summary>The first address listened at.</summary>
        public string BaseUrl { get; private set; }

        public List<Request> Received { get; } = new List<Request>();

        /// <summary>
        /// Listens at the given addresses (by default a free port of 127.0.0.1) and answers requests
        /// in the background.
        /// </summary>
        public StandInServer Start(params string[] baseUrls)
        {
            if (baseUrls.Length == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                baseUrls = new[] { "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/" };
                probe.Stop();
            }
            BaseUrl = baseUrls[0];
            foreach (string baseUrl in baseUrls)
            {
                listener.Prefixes.Add(baseUrl);
            }
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
            return this;
        }

        public void Dispose()
        {
            listener.Close();
        }

        /// <summary>
        /// Listens at the addresses the add-in's config gives its clients, or at those named on the
        /// command line, until Enter is pressed.
        /// </summary>
        public static void Main(string[] args)
        {
            using (new StandInServer().Start(args.Length > 0 ? args : new[] { "http://127.0.0.1:8400/", "http://127.0.0.1:8402/", "http://127.0.0.1:8403/", "http://127.0.0.1:8404/", "http://127.0.0.1:8420/" }))
            {
                Console.WriteLine("Listening; press Enter to stop.");
                Console.ReadLine();
            }
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                var body = new MemoryStream();
                context.Request.InputStream.CopyTo(body);
                var request = new Request(context.Request.Url.AbsolutePath, context.Request.Headers["Authorization"], context.Request.ContentType, body.ToArray());
                int status = 200;
                byte[] answer;
                string path = request.Path.TrimEnd('/');
                string name = path.Substring(path.LastIndexOf('/') + 1);
                if (name == "token")
                {
                    string token = Guid.NewGuid().ToString("N");
                    lock (tokens)
                    {
                        tokens.Add(token);
                    }
                    answer = Json(new JObject { ["access_token"] = token, ["token_type"] = "Bearer", ["expires_in"] = 3600 });
                }
                else if (name == "news")
                {
                    bool signedIn;
                    lock (tokens)
                    {
                        signedIn = tokens.Any(t => request.Authorization == "Bearer " + t);
                    }
                    status = signedIn ? 200 : 401;
                    answer = signedIn ? Json(News(context.Request.QueryString["language"])) : new byte[0];
                }
                else if (name == "licence")
                {
                    Keep(request);
                    answer = Json(new JObject { ["licenseValid"] = false, ["message"] = "The licence is not valid." });
                }
                else if (name == "appcast.xml")
                {
                    answer = Encoding.UTF8.GetBytes(File.ReadAllText(Path.Combine(dataFolder, name)).Replace("{BaseUrl}", context.Request.Url.GetLeftPart(UriPartial.Authority) + "/"));
                }
                else if (path.EndsWith("/update/" + name) && File.Exists(Path.Combine(dataFolder, "update", name)))
                {
                    answer = File.ReadAllBytes(Path.Combine(dataFolder, "update", name));
                }
                else if (context.Request.HttpMethod == "POST")
                {
                    Keep(request);
                    answer = new byte[0];
                }
                else
                {
                    status = 404;
                    answer = new byte[0];
                }
                context.Response.StatusCode = status;
                context.Response.ContentLength64 = answer.Length;
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// The news of the data file in the given language, each dated its number of days ago.
        /// </summary>
        private JArray News(string language)
        {
            var news = new JArray();
            foreach (JToken item in JArray.Parse(File.ReadAllText(Path.Combine(dataFolder, "news.json"))))
            {
                if (string.Equals((string)item["Language"], language, StringComparison.OrdinalIgnoreCase))
                {
                    news.Add(new JObject { ["Date"] = DateTime.Today.AddDays(-(int)item["DaysAgo"]), ["Text"] = item["Text"] });
                }
            }
            return news;
        }

        private void Keep(Request request)
        {
            lock (Received)
            {
                Received.Add(request);
            }
        }

        private static byte[] Json(JToken answer)
        {
            return Encoding.UTF8.GetBytes(answer.ToString(Formatting.None));
        }

        /// <summary>
        /// A request as it came: its path, Authorization header, content type and body.
        /// </summary>
        public sealed class Request
        {
            public Request(string path, string authorization, string contentType, byte[] body)
            {
                Path = path;
                Authorization = authorization;
                ContentType = contentType;
                Body = body;
            }

            public string Path { get; }

            public string Authorization { get; }

            public string ContentType { get; }

            public byte[] Body { get; }

            public string Text => Encoding.UTF8.GetString(Body);
        }
    }
}
