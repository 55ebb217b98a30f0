using System;
using System.IO;
using System.Reflection;
using System.Threading;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using KFEDFDOCDLHKFEBLGLMMCKNHGKGLMOPEBCPE;
using Melvemex.SharedUtilities;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Managers;
using Melvemex.SwitchRangeConfigurator.Client;
using ServersStandIn;
using SwitchRangeCommands;
using Xunit;

namespace Tests.Start
{
    /// <summary>
    /// The update check the start registers reads the update server's appcast where the add-in's
    /// settings point: a newer version is told to the user and stops a command, and the update window
    /// gets its release notes and installer from the appcast; the same version goes on.
    /// </summary>
    public class UpdateCheckTests
    {
        private class EditCommand : SwitchRangeCommandBase
        {
            public EditCommand() : base(new UIDocument(new Document(new Autodesk.Revit.ApplicationServices.Application { VersionNumber = "2024" })))
            {
            }

            public bool CanExecute() => CanExecuteCommand();
        }

        private class Notifier : IUpdateNotifier
        {
            public object[] Told;

            public void Notify(string applicationName, string downloadUrl, Version currentVersion, Version latestVersion) => Told = new object[] { applicationName, downloadUrl, currentVersion, latestVersion };
        }

        public UpdateCheckTests()
        {
            // The settings read the translations the start registers; no other test class need run first.
            AppConfigHelper.Instance.RegisterComponents(StringTable.Get(2206), typeof(Melvemex.FunctionLibrary.Localization.Core.ITranslationManager), new Melvemex.FunctionLibrary.Localization.Core.TranslationManager());
            var settings = new SettingsManager("UpdateCheckTests", new System.Collections.Generic.Dictionary<string, int> { { "en-US", 1 } }, new System.Collections.Generic.Dictionary<string, string> { { "en-US", "en-US" } }, false);
            AppConfigHelper.Instance.RegisterComponents(StringTable.Get(2206), typeof(SettingsManager), settings);
        }

        private static string Root => new Uri(new Uri(AppSettings.Instance["UpdateAppcast"]), "/").AbsoluteUri;

        [Fact]
        public void ANewerVersionIsToldToTheUserStopsTheCommandAndGivesTheWindowItsNotesAndInstaller()
        {
            using (new StandInServer().Start(Root))
            {
                var notifier = new Notifier();
                App.RegisterUpdateChecker("UpdateCheckTests", notifier);

                Assert.False(new EditCommand().CanExecute());
                Assert.Equal(new object[] { "UpdateCheckTests", Root + "update/SwitchRangeConfiguratorUpdate.zip", typeof(App).Assembly.GetName().Version, new Version(2, 0, 0) }, notifier.Told);

                // What the update window reads: its browser's release notes, and its download.
                Type settingValues = typeof(App).Assembly.GetType("Melvemex.AutoUpdate.SettingValues");
                Assert.Equal(new Uri(Root + "update/ReleaseNotes.html"), settingValues.GetProperty("ReleaseNotesUri").GetValue(null));
                object download = settingValues.GetProperty("DownloadHelper").GetValue(null);
                var done = new ManualResetEventSlim();
                EventHandler completed = (sender, e) => done.Set();
                MethodInfo add = download.GetType().GetMethod("AddDownloadFileCompletedHandler");
                add.Invoke(download, new object[] { Delegate.CreateDelegate(add.GetParameters()[0].ParameterType, completed.Target, completed.Method) });
                string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                download.GetType().GetMethod("DownloadFileAsync").Invoke(download, new[] { settingValues.GetProperty("LatestUpdateAssetUri").GetValue(null), folder });

                Assert.True(done.Wait(10000));
                Assert.Equal(File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "update", "SwitchRangeConfiguratorUpdate.zip")), File.ReadAllBytes(Path.Combine(folder, "SwitchRangeConfiguratorUpdate.zip")));
            }
        }

        [Fact]
        public void TheSameVersionLetsTheCommandGoOn()
        {
            string data = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(data);
            File.WriteAllText(Path.Combine(data, "appcast.xml"), File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "appcast.xml")).Replace("2.0.0", typeof(App).Assembly.GetName().Version.ToString()));
            using (StandInServer server = new StandInServer(data).Start(Root))
            {
                var notifier = new Notifier();
                App.RegisterUpdateChecker("UpdateCheckTests", notifier);
                // The command then goes on to its login check: the user is signed in.
                Tests.SignIn.SignInTests.SignedIn(server);

                Assert.True(new EditCommand().CanExecute());
                Assert.Null(notifier.Told);
            }
        }
    }
}
