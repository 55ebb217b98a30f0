using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using Melvemex.AutoUpdateSystem.CommunicationLayer.BL.AppUpdateManager.CustomerLicenseInfoSystem;
using Melvemex.AutoUpdateSystem.SkdBls;
using Melvemex.ErrorHandler.Handlers;
using Melvemex.SharedUtilities;
using HJNCPDFNCNIOPMOECOBMIJPLAOPGLMONLBDN;
using ServersStandIn;
using Xunit;

namespace Tests.Servers
{
    /// <summary>
    /// Each client of the add-in through its own code against the local stand-in of its server,
    /// found where the add-in's settings point.
    /// </summary>
    public class ServersTests
    {
        private class Dialogs : IDialogService
        {
            public string Shown;

            public void ShowMessage(string message) => Shown = message;
        }

        /// <summary>The root of the address the setting gives.</summary>
        private static string Root(string key)
        {
            return new Uri(new Uri(AppSettings.Instance[key]), "/").AbsoluteUri;
        }

        [Fact]
        public void TheLicenceServerRefusesSoTheLicenceIsNotValidated()
        {
            const string updateUrlKey = "LJEJLAJCCMOGGBLHCBKHFOKGHHKJFPBGCODD.PBJMPIKICFCDFMEEJIHCLHJCMOPNIDLFEIBNB";
            AppConfigHelper.Instance.RegisterComponents("2206", typeof(ICustomerLicenseInfoProvider), new CustomerLicenseInfoProvider(new HashingService()));
            AppConfigHelper.Instance.RegisterComponents("2206", typeof(ICustomerLicenseInfoStore), new CustomerLicenseInfoStore(Path.GetTempFileName()));
            using (StandInServer server = new StandInServer().Start(Root(updateUrlKey)))
            {
                var dialogs = new Dialogs();
                bool validated = false;
                var helper = new AppUpdateManagerHelper(new UpdateCheckerOptions(updateUrlKey, typeof(AppSettings).Assembly, "DorriZo"), dialogs, 0, new DefaultHttpMessageHandler());
                helper.AddLicenseValidatedHandler((sender, e) => validated = true);
                helper.Validation.Wait();

                Assert.False(validated);
                Assert.Equal("The licence is not valid.", dialogs.Shown);
                Assert.Contains("\"Application\":\"DorriZo\"", Assert.Single(server.Received).Text);
            }
        }

        [Fact]
        public void AnUpdateIsFoundInTheAppcastAndDownloaded()
        {
            using (StandInServer server = new StandInServer().Start())
            {
                Type type = typeof(IUpdateClient).Assembly.GetType("BFPADLGPCFNBPLJMCAEABGLAOEKMCMMFBCHK.UpdateHttpClient");
                var client = (IUpdateClient)Activator.CreateInstance(type, new object[] { null });
                DownloadUpdateCompletedEventArgs completed = null;
                client.DownloadUpdateCompletedEvent += (sender, e) => completed = e;
                string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

                string downloadUrl = (string)XDocument.Load(client.GetAppCastAsync(server.BaseUrl + "appcast.xml").Result).Descendants("enclosure").Single().Attribute("url");
                client.DownloadUpdateAsync(downloadUrl, folder).Wait();

                Assert.Null(completed.Exception);
                Assert.Equal(File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "update", "SwitchRangeConfiguratorUpdate.zip")), File.ReadAllBytes(completed.DownloadedFileFullPath));
            }
        }

        [Fact]
        public void TheErrorReportIsReceivedAsSent()
        {
            using (StandInServer server = new StandInServer().Start(Root("267478")))
            {
                new ErrataGardenHandler("Switch Range", "1.0", () => "custom").HandleException(new InvalidOperationException("boom"), Guid.NewGuid());

                StandInServer.Request report = Assert.Single(server.Received);
                Assert.Equal("/errata", report.Path);
                byte[] body = report.Body;
                int zipStart = Enumerable.Range(0, body.Length - 3).First(i => body[i] == 0x50 && body[i + 1] == 0x4B && body[i + 2] == 0x03 && body[i + 3] == 0x04);
                using (var zip = new ZipArchive(new MemoryStream(body, zipStart, body.Length - zipStart)))
                {
                    string log = string.Join("", zip.Entries.Select(e => new StreamReader(e.Open()).ReadToEnd()));
                    Assert.Contains("boom", log);
                    Assert.Contains("custom", log);
                }
            }
        }

        [Fact]
        public void WithTheReportServerDownTheErrorIsHandedBack()
        {
            var error = new InvalidOperationException("boom");

            Assert.Same(error, new ErrataGardenHandler("Switch Range", "1.0").HandleException(error, Guid.NewGuid()));
        }

        [Fact]
        public void AfterSignInTheNewsAreFetchedWithTheToken()
        {
            var branding = new BrandingManagerSettedEvent("DorriZo", new Dictionary<string, int> { { "xx-XX", 1 } }, new Dictionary<string, string> { { "xx-XX", "nl-BE" } }, false);
            using (StandInServer server = new StandInServer().Start(Root("3040"), Root("246402")))
            {
                var serviceClient = new ServiceClient(new ClientRequestContext { ClientId = "client", ClientSecret = "secret", Scope = "news", ServiceUrl = AppSettings.Instance["3040"] }, new DefaultHttpMessageHandler(), IntPtr.Zero);
                var channel = new CommunicationChannel(branding.CommunicationChannelServerUrl, DateTime.Today.AddDays(-4), new CommunicationChannelClient(serviceClient), serviceClient.CreateAuthorizedHandler(new DefaultHttpMessageHandler()), branding.Localization, branding.Language, IntPtr.Zero, 30, 20);

                Assert.Equal(new[] { "Nieuwe schakelaarprogramma's in de catalogus." }, channel.GetMessages());
            }
        }
    }
}
