// Stands in for the servers the add-in calls, which can't be had here: the sign-in service (discovery,
// authorize, token, userinfo, revocation and end-session of OpenID Connect), the licence check, the update server (appcast and file), the news of the communication
// channel, and the receivers of usage, analytics and error reports. An HttpListener on 127.0.0.1
// answering from the files in data/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ServersStandIn
{
    /// <summary>
    /// Answers by the last part of the request path, whatever the port: the sign-in's endpoints
    /// (see <see cref="SignIn"/>), "news" lists the news of the asked language to a caller carrying an issued token,
    /// "licence" always refuses, "appcast.xml" (pointing at the address it was asked at) and
    /// "update/NAME" serve the update; every other post is kept in <see cref="Received"/> so a
    /// test reads back what the code sent.
    /// </summary>
    public sealed class StandInServer : IDisposable
    {
        private readonly string dataFolder;
        private readonly HttpListener listener = new HttpListener();
        private readonly List<string> tokens = new List<string>();
        private readonly Dictionary<string, Authorization> codes = new Dictionary<string, Authorization>();
        private readonly List<string> refreshTokens = new List<string>();
        private readonly RSA signingKey = RSA.Create(2048);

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
                if (SignIn(name, context, request, out status, out answer))
                {
                }
                else if (name == "news")
                {
                    bool signedIn = IsIssued(request.Authorization);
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
        /// The sign-in service: "openid-configuration" describes it at the asked authority, "jwks"
        /// gives its signing key, "authorize" answers the browser with a form that posts a code and
        /// the state to the redirect address, "token" trades a code (checked against its PKCE
        /// challenge) for access, refresh and signed identity tokens, a kept refresh token for a new
        /// access token, and any other grant for an access token; "userinfo" gives the claims to an
        /// issued token, "revocation" drops a refresh token, "endsession" ends the session.
        /// </summary>
        private bool SignIn(string name, HttpListenerContext context, Request request, out int status, out byte[] answer)
        {
            status = 200;
            answer = new byte[0];
            string url = context.Request.Url.GetLeftPart(UriPartial.Path);
            var form = HttpUtility.ParseQueryString(request.Text);
            switch (name)
            {
                case "openid-configuration":
                    string authority = url.Substring(0, url.IndexOf("/.well-known", StringComparison.Ordinal));
                    answer = Json(new JObject
                    {
                        ["issuer"] = authority,
                        ["jwks_uri"] = authority + "/.well-known/jwks",
                        ["authorization_endpoint"] = authority + "/connect/authorize",
                        ["token_endpoint"] = authority + "/connect/token",
                        ["userinfo_endpoint"] = authority + "/connect/userinfo",
                        ["revocation_endpoint"] = authority + "/connect/revocation",
                        ["end_session_endpoint"] = authority + "/connect/endsession",
                    });
                    return true;
                case "jwks":
                    RSAParameters key = signingKey.ExportParameters(false);
                    answer = Json(new JObject { ["keys"] = new JArray(new JObject { ["kty"] = "RSA", ["use"] = "sig", ["alg"] = "RS256", ["kid"] = "standin", ["n"] = Base64Url(key.Modulus), ["e"] = Base64Url(key.Exponent) }) });
                    return true;
                case "authorize":
                    var query = context.Request.QueryString;
                    string code = Guid.NewGuid().ToString("N");
                    lock (codes)
                    {
                        codes[code] = new Authorization(query, url.Substring(0, url.IndexOf("/connect/", StringComparison.Ordinal)));
                    }
                    answer = Encoding.UTF8.GetBytes("<html><body onload=\"document.forms[0].submit()\"><form method=\"post\" action=\"" + query["redirect_uri"] + "\">"
                        + "<input type=\"hidden\" name=\"code\" value=\"" + code + "\"/><input type=\"hidden\" name=\"state\" value=\"" + query["state"] + "\"/></form></body></html>");
                    return true;
                case "token":
                    var tokenAnswer = new JObject { ["token_type"] = "Bearer", ["expires_in"] = 3600 };
                    if (form["grant_type"] == "authorization_code")
                    {
                        Authorization authorization;
                        lock (codes)
                        {
                            codes.TryGetValue(form["code"] ?? "", out authorization);
                            codes.Remove(form["code"] ?? "");
                        }
                        if (authorization == null || authorization.Challenge != Base64Url(SHA256.Create().ComputeHash(Encoding.ASCII.GetBytes(form["code_verifier"] ?? ""))))
                        {
                            status = 400;
                            answer = Json(new JObject { ["error"] = "invalid_grant" });
                            return true;
                        }
                        tokenAnswer["id_token"] = IdentityToken(authorization);
                        tokenAnswer["refresh_token"] = Issue(refreshTokens);
                    }
                    else if (form["grant_type"] == "refresh_token")
                    {
                        lock (refreshTokens)
                        {
                            if (!refreshTokens.Contains(form["refresh_token"]))
                            {
                                status = 400;
                                answer = Json(new JObject { ["error"] = "invalid_grant" });
                                return true;
                            }
                        }
                        tokenAnswer["refresh_token"] = form["refresh_token"];
                    }
                    tokenAnswer["access_token"] = Issue(tokens);
                    answer = Json(tokenAnswer);
                    return true;
                case "userinfo":
                    status = IsIssued(request.Authorization) ? 200 : 401;
                    // "2738": the claim the add-in's login check requires, "4276": the user's address the side
                    // menu shows, each under the id the add-in asks by.
                    answer = status == 200 ? Json(new JObject { ["sub"] = "user", ["name"] = "Stand-in User", ["email"] = "user@127.0.0.1", ["2738"] = "user", ["4276"] = "user@127.0.0.1" }) : answer;
                    return true;
                case "revocation":
                    lock (refreshTokens)
                    {
                        refreshTokens.Remove(form["token"]);
                    }
                    return true;
                case "endsession":
                    return true;
            }
            return false;
        }

        private static string Issue(List<string> issued)
        {
            string token = Guid.NewGuid().ToString("N");
            lock (issued)
            {
                issued.Add(token);
            }
            return token;
        }

        private bool IsIssued(string authorization)
        {
            lock (tokens)
            {
                return tokens.Any(t => authorization == "Bearer " + t);
            }
        }

        /// <summary>
        /// The identity token of the user for a code: signed with RS256 by the key that "jwks" gives.
        /// </summary>
        private string IdentityToken(Authorization authorization)
        {
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            var payload = new JObject { ["iss"] = authorization.Issuer, ["aud"] = authorization.ClientId, ["sub"] = "user", ["nonce"] = authorization.Nonce, ["iat"] = now, ["nbf"] = now, ["exp"] = now + 3600, ["auth_time"] = now };
            string unsigned = Base64Url(Encoding.UTF8.GetBytes(new JObject { ["alg"] = "RS256", ["kid"] = "standin", ["typ"] = "JWT" }.ToString(Formatting.None))) + "." + Base64Url(Encoding.UTF8.GetBytes(payload.ToString(Formatting.None)));
            return unsigned + "." + Base64Url(signingKey.SignData(Encoding.ASCII.GetBytes(unsigned), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
        }

        private static string Base64Url(byte[] bytes)
        {
            return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        /// <summary>
        /// What an authorize request asked for, kept until its code is traded.
        /// </summary>
        private sealed class Authorization
        {
            public Authorization(System.Collections.Specialized.NameValueCollection query, string issuer)
            {
                ClientId = query["client_id"];
                Nonce = query["nonce"];
                Challenge = query["code_challenge"];
                Issuer = issuer;
            }

            public string ClientId { get; }

            public string Nonce { get; }

            public string Challenge { get; }

            public string Issuer { get; }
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
