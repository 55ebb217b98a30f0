using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Analytics;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Melvemex.DataAnalytics.Transmitter.Models;
using Melvemex.SharedUtilities;
using Newtonsoft.Json.Linq;
using ServersStandIn;
using SwitchRangeCommands;
using Xunit;

namespace Tests.Analytics2
{
    /// <summary>
    /// The commands' contexts register the analytics transmitter with the user's settings, and the
    /// edit command's event reaches the analytics receiver the add-in's config names, signed in.
    /// </summary>
    public class CommandAnalyticsTests
    {
        private class EditCommand : SwitchRangeCommandBase
        {
            public EditCommand(UIDocument uiDocument) : base(uiDocument)
            {
            }

            public void Initialize() => InitializeSettings();
        }

        [Fact]
        public void TheEditCommandsEventIsPostedToTheAnalyticsReceiverWithTheSignInsToken()
        {
            string key = StringTable.Get(2206);
            var receiver = new Uri(AppSettings.Instance[StringTable.Get(2826)]);
            using (StandInServer server = new StandInServer().Start(receiver.GetLeftPart(UriPartial.Authority) + "/"))
            {
                var info = (AppSettings.ApplicationInfo)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(AppSettings.ApplicationInfo));
                info.AppGenericName = "CommandAnalyticsTests";
                info.ClientId = "switch-range";
                info.Localizations = new Dictionary<string, int> { { "en-US", 1 } };
                info.Languages = new Dictionary<string, string> { { "en-US", "en-US" } };
                AppConfigHelper.Instance.RegisterComponents(key, typeof(AppSettings.ApplicationInfo), info);
                Authentication.IAuthenticationService signIn = Tests.SignIn.SignInTests.SignedIn(server);

                new EditCommand(new UIDocument(new Document(new Autodesk.Revit.ApplicationServices.Application { VersionNumber = "2024" }))).Initialize();
                AppConfigHelper.Instance.Resolve<IAnalyticsTransmitter>(key).Send(new AppEventModel(StringTable.Get(3480)));

                var watch = Stopwatch.StartNew();
                while (!server.Received.Any(request => request.Path == receiver.AbsolutePath) && watch.Elapsed < TimeSpan.FromSeconds(10))
                {
                    Thread.Sleep(50);
                }
                StandInServer.Request sent = server.Received.Single(request => request.Path == receiver.AbsolutePath);
                Assert.Equal("Bearer " + signIn.GetAccessToken(), sent.Authorization);
                JObject record = (JObject)JArray.Parse(sent.Text).Single()["Body"];
                Assert.Equal("3480", (string)record["event"]["action"]);
                Assert.Equal("2024", (string)record["platform"]["Version"]);
            }
        }
    }
}
