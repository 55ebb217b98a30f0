// Stands in for the switch range catalogue web API, which can't be had here: an HttpListener on
// 127.0.0.1 that answers the routes the catalogue client calls from the data in catalogue.json,
// its images with the blank placeholder image blank.png.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CatalogueStandIn
{
    /// <summary>
    /// Serves series, programs, frame types, cover types, frames, configurations, junction boxes,
    /// spouts, categories and (as blank.png) images. The route templates it answers are the ones the add-in's config
    /// gives the client (see <see cref="RouteTemplates"/>); each answer is filtered from the data
    /// by the values in the request path.
    /// </summary>
    public sealed class CatalogueServer : IDisposable
    {
        /// <summary>Route template per hidden route id of the catalogue client.</summary>
        public static readonly IDictionary<int, string> RouteTemplates = new Dictionary<int, string>
        {
            { 249164, "categories/{0}" },
            { 249268, "frames/{0}/configurations/{1}" },
            { 249568, "covertypes/gtin/{0}" },
            { 249638, "frametypes/{0}/covertypes" },
            { 249820, "frametypes/{0}/frames" },
            { 249888, "frametypes/gtin/{0}" },
            { 249954, "programs/{0}/frametypes" },
            { 250112, "junctionboxes/{0}/{1}/{2}/{3}" },
            { 250702, "manufacturers/{0}" },
            { 250866, "series/{0}/programs" },
            { 250908, "providers/{0}/series" },
            { 251060, "providers/{0}/spouts/{1}" },
            { 249452, "functions/{0}/coverimage" },
            { 249488, "functions/{0}/floorprobeimage" },
            { 249784, "frames/{0}/preview" },
        };

        private readonly JObject data;
        private readonly byte[] blankImage = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "blank.png"));
        private readonly HttpListener listener = new HttpListener();
        private readonly List<Tuple<Regex, Func<string[], string, JToken>>> routes = new List<Tuple<Regex, Func<string[], string, JToken>>>();

        public CatalogueServer(string dataFile = null)
        {
            data = JObject.Parse(File.ReadAllText(dataFile ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "catalogue.json")));
            Route(249164, (a, b) => Where("categories", "FunctionCategory", a[0]).FirstOrDefault());
            Route(249268, (a, b) =>
            {
                var coverTypeIds = JArray.Parse(b).Select(i => (string)i).ToList();
                return List(Where("configurations", "FrameId", a[0]).Where(c => (string)c["Orientation"] == a[1] && coverTypeIds.Contains((string)c["CoverTypeId"])));
            });
            Route(249568, (a, b) => Items("coverTypes").Where(c => c["GTINs"].Any(g => (string)g == a[0])).Select(c => c["Id"]).FirstOrDefault());
            Route(249638, (a, b) => List(Where("coverTypes", "FrameTypeId", a[0])));
            Route(249820, (a, b) => List(Where("frames", "FrameTypeId", a[0])));
            Route(249888, (a, b) => Where("frameTypes", "GTIN", a[0]).FirstOrDefault());
            Route(249954, (a, b) => List(Where("frameTypes", "ProgramId", a[0])));
            // Wall type 0 (unknown) matches every wall type; a box fits when it takes at least the
            // frame's number of elements.
            Route(250112, (a, b) => List(Where("junctionBoxes", "ProductLineId", a[3]).Where(j =>
                (a[0] == "0" || (string)j["WallType"] == a[0]) && (string)j["Orientation"] == a[1] && (decimal)j["ElementNumber"] >= decimal.Parse(a[2], System.Globalization.CultureInfo.InvariantCulture))));
            Route(250702, (a, b) => List(Items("manufacturers")));
            Route(250866, (a, b) => List(Where("programs", "SeriesId", a[0])));
            Route(250908, (a, b) => List(Items("series")));
            Route(251060, (a, b) => List(Where("spouts", "ProductLineId", a[1])));
            // The images are one blank placeholder image, a frame's preview only for a frame it has.
            Route(249452, (a, b) => new JValue(blankImage));
            Route(249488, (a, b) => new JValue(blankImage));
            Route(249784, (a, b) => Where("frames", "Id", a[0]).Any() ? new JValue(blankImage) : null);
        }

        public string BaseUrl { get; private set; }

        /// <summary>
        /// Listens at the given address (by default a free port of 127.0.0.1) and answers requests
        /// in the background.
        /// </summary>
        public CatalogueServer Start(string baseUrl = null)
        {
            if (baseUrl == null)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                baseUrl = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/api/";
                probe.Stop();
            }
            BaseUrl = baseUrl;
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
            return this;
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Route(int id, Func<string[], string, JToken> answer)
        {
            string pattern = Regex.Replace(Regex.Escape(RouteTemplates[id]), @"\\\{\d+}", "([^/]+)");
            routes.Add(Tuple.Create(new Regex("^" + pattern + "$"), answer));
        }

        private static JArray List(IEnumerable<JToken> items)
        {
            var list = new JArray();
            foreach (JToken item in items)
            {
                list.Add(item.DeepClone());
            }
            return list;
        }

        private IEnumerable<JToken> Items(string collection)
        {
            return (JArray)data[collection] ?? new JArray();
        }

        private IEnumerable<JToken> Where(string collection, string field, string value)
        {
            return Items(collection).Where(i => string.Equals((string)i[field], value, StringComparison.OrdinalIgnoreCase));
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
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                string path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath.Substring(new Uri(BaseUrl).AbsolutePath.Length));
                JToken answer = null;
                int status = 404;
                try
                {
                    foreach (var route in routes)
                    {
                        Match match = route.Item1.Match(path);
                        if (match.Success)
                        {
                            answer = route.Item2(match.Groups.Cast<Group>().Skip(1).Select(g => g.Value).ToArray(), body);
                            status = answer == null ? 404 : 200;
                            break;
                        }
                    }
                }
                catch (Exception)
                {
                    // A request the data can't answer (a malformed value or body) is a bad request.
                    status = 400;
                }
                byte[] bytes = Encoding.UTF8.GetBytes(answer == null ? "" : answer.ToString(Formatting.None));
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                if (answer?.Type == JTokenType.Bytes)
                {
                    bytes = (byte[])answer;
                    context.Response.ContentType = "image/png";
                    context.Response.AddHeader("Content-Disposition", "attachment; filename=image.png");
                }
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }
    }
}
