using System;
using System.Reflection;
using Melvemex.AutoUpdateSystem.CommunicationLayer.BL.AppUpdateManager.CustomerLicenseInfoSystem;
using Melvemex.AutoUpdateSystem.SkdBls;
using Melvemex.SharedUtilities;
using Xunit;

namespace Tests.Base
{
    /// <summary>
    /// The start waits for the update server to validate the licence before it finishes the ribbon.
    /// </summary>
    public class LicenceTests
    {
        // The key the add-in's config holds the update server under (the start's AutoUpdateUrl).
        private const string UpdateUrlKey = "LJEJLAJCCMOGGBLHCBKHFOKGHHKJFPBGCODD.PBJMPIKICFCDFMEEJIHCLHJCMOPNIDLFEIBNB";

        private class Dialogs : IDialogService
        {
            public string Shown;

            public void ShowMessage(string message) => Shown = message;
        }

        private static (bool validated, Dialogs dialogs) Validate(string answer)
        {
            AppConfigHelper.Instance.RegisterComponents("2206", typeof(ICustomerLicenseInfoProvider), new CustomerLicenseInfoProvider(new HashingService()));
            AppConfigHelper.Instance.RegisterComponents("2206", typeof(ICustomerLicenseInfoStore), new CustomerLicenseInfoStore(System.IO.Path.GetTempFileName()));
            var dialogs = new Dialogs();
            bool validated = false;
            using (var server = new LocalServer((request, body) => answer, new Uri(AppSettings.Instance[UpdateUrlKey]).Port))
            {
                var helper = new AppUpdateManagerHelper(new UpdateCheckerOptions(UpdateUrlKey, typeof(AppSettings).Assembly, "DorriZo"), dialogs, 0, new DefaultHttpMessageHandler());
                helper.AddLicenseValidatedHandler((sender, e) => validated = true);
                helper.Validation.Wait();
                Assert.Contains("\"Machine\":\"", server.Requests[0]);
            }
            return (validated, dialogs);
        }

        [Fact]
        public void RefusedLicenceIsNotValidatedAndTheServersMessageIsShown()
        {
            var (validated, dialogs) = Validate("{\"licenseValid\":false,\"message\":\"no licence\"}");

            Assert.False(validated);
            Assert.Equal("no licence", dialogs.Shown);
        }

        [Fact]
        public void ValidatedLicenceTellsTheHandler()
        {
            Assert.True(Validate("{\"licenseValid\":true}").validated);
        }

        [Fact]
        public void WithoutAnUpdateServerTheLicenceStaysUnvalidated()
        {
            bool validated = false;
            var helper = new AppUpdateManagerHelper(new UpdateCheckerOptions("no such setting", Assembly.GetExecutingAssembly(), "DorriZo"), new Dialogs(), 0, new DefaultHttpMessageHandler());
            helper.AddLicenseValidatedHandler((sender, e) => validated = true);
            helper.Validation.Wait();

            Assert.False(validated);
        }
    }
}
