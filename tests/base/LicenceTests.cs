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
        private class Dialogs : IDialogService
        {
            public void ShowMessage(string message) { }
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
