using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Threading;
using Melvemex.AutoUpdateSystem.SkdBls;
using Melvemex.SharedUtilities;
using Xunit;

namespace Tests.Base
{
    public class StartServicesTests
    {
        [Fact]
        public void EveryLogoAndIconTheStartReadsIsEmbeddedAsAnImage()
        {
            string[] names =
            {
                "GCFBOBODPCNJJIKCKMHKBLENCDILFCPMOFLG.PIMCKAINDPLMAPBENMMNEFGAIAPLNLMABONE",
                "GFGMGPOHLNIAAEGNLHEEIFJDIKHLKEOIFCHD.IPGJBDLACFMOBOBKHKGDDAKNCMBHNEBAMDNC",
                "DHCJMLGGDLFHAMJAFCDGLDDEEMNHBAOJGGOP.ADKEIMOKAEKBNCAMOPCJNGJONNAJIKMBEHLDG",
                "BPKDABEPIJFLDAPGEAJGJAKIBHDPHINJJGKD.IJDIAHKHAAGPPPEGJLKEBIJEPKDJFBFEIJCA",
                "BPKDABEPIJFLDAPGEAJGJAKIBHDPHINJJGKD.MKGDMOFKMBGFLHCAKCBAMLKMPAIJLHLEGCBI",
                "GHCMLJBHOOBMBKMOJGKOEFKIDKANMJLCGBIF.JFLBPOIOIGBBHCMMJCPJOIGAMFENKGNCNNDA",
                "HOFNJECDAGIEGBIDEDKFPBPLMJIAKJCJHGOM.CJLLDLJEBJMFKGIJPBKNIHIANONMMGKIKPHL",
                "ONEFFFGACBONMPPPFFLDAJOKNOPLKJHPFMHC.OBMHMILIMNLDBNOHCHLMJLGLMOLKHEOHNDIJ",
            };
            foreach (string name in names)
            {
                using (Stream stream = typeof(AppSettings).Assembly.GetManifestResourceStream(name))
                using (Image image = Image.FromStream(stream))
                {
                    Assert.True(image.Width > 0, name);
                }
            }
        }

        [Fact]
        public void BrandingFollowsTheUsersCultureAndItsLanguage()
        {
            var localizations = new Dictionary<string, int> { { "en-US", 1 }, { "nl-NL", 2 }, { "nl-BE", 3 } };
            var languages = new Dictionary<string, string> { { "en-US", "en-US" }, { "nl-NL", "nl-BE" }, { "nl-BE", "nl-BE" } };
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("nl-NL");
                var dutch = new BrandingManagerSettedEvent("DorriZo", localizations, languages, false);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
                var german = new BrandingManagerSettedEvent("DorriZo", localizations, languages, false);

                Assert.Equal(("nl-NL", "nl-BE"), (dutch.Localization, dutch.Language));
                Assert.Equal(("en-US", "en-US"), (german.Localization, german.Language));
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }

        [Fact]
        public void SignedInRequestsCarryTheTokenOfTheSignInService()
        {
            using (var server = new LocalServer((request, body) => request.RawUrl == "/token" ? "{\"access_token\":\"t1\"}" : "ok"))
            {
                var client = new ServiceClient(new ClientRequestContext { ClientId = "id", ClientSecret = "secret", Scope = "scope", ServiceUrl = server.Url + "token" }, new HttpClientHandler(), IntPtr.Zero);
                using (var http = new HttpClient(client.CreateAuthorizedHandler(new HttpClientHandler())))
                {
                    http.GetStringAsync(server.Url + "news").Wait();
                    http.GetStringAsync(server.Url + "news").Wait();
                }

                Assert.Equal(3, server.Requests.Count);
                Assert.Contains("grant_type=client_credentials&client_id=id&client_secret=secret&scope=scope", server.Requests[0]);
                Assert.StartsWith("Bearer t1 /news", server.Requests[2]);
            }
        }

        [Fact]
        public void NewsShowsOnlyTheNewestRecentMessagesSinceTheLastUpdate()
        {
            string day(int daysAgo) => DateTime.Today.AddDays(-daysAgo).ToString("yyyy-MM-dd");
            string news = "[{\"Date\":\"" + day(40) + "\",\"Text\":\"old\"},{\"Date\":\"" + day(20) + "\",\"Text\":\"seen\"},"
                + "{\"Date\":\"" + day(5) + "\",\"Text\":\"a\"},{\"Date\":\"" + day(3) + "\",\"Text\":\"b\"},{\"Date\":\"" + day(1) + "\",\"Text\":\"c\"}]";
            using (var server = new LocalServer((request, body) => news))
            {
                var channel = new CommunicationChannel(server.Url + "news", DateTime.Today.AddDays(-10), new CommunicationChannelClient(null), new HttpClientHandler(), "nl-NL", "nl-BE", IntPtr.Zero, 30, 2);

                Assert.Equal(new[] { "c", "b" }, channel.GetMessages());
                Assert.Contains("/news?localization=nl-NL&language=nl-BE", server.Requests[0]);
            }
        }

        [Fact]
        public void ErrorsAreLoggedToTheLogFileTheStartSetUp()
        {
            string logFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".log");
            Logging.LoggerSetup.Initialize(logFile, Melvemex.Logger.Level.Info);

            LogMessage.Error("2972", new InvalidOperationException("broken"));
            log4net.LogManager.GetRepository(typeof(LogMessage).Assembly).Shutdown();

            Assert.Contains("broken", File.ReadAllText(logFile));
        }
    }
}
