using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Melvemex.AutoUpdateSystem.SkdBls;
using Melvemex.FunctionLibrary.Localization.Core;
using Melvemex.SharedUtilities;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Managers;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLogic.Contact;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLogic.InformationService;
using Melvemex.SwitchRangeConfigurator.Client.ContractLayer.Interfaces;
using Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels;
using ServersStandIn;
using Xunit;

namespace Tests.Side
{
    /// <summary>
    /// The configurator's side menu on the services the start registers for it, against the local
    /// stand-ins of the sign-in, news and usage servers the add-in's settings point at.
    /// </summary>
    public class SideMenuTests : IDisposable
    {
        private const string Key = "2206";
        private readonly string applicationName = "SideMenuTests" + Guid.NewGuid().ToString("N");
        private readonly StandInServer server;
        private readonly ServiceClient signIn;
        private readonly Authentication.IAuthenticationService userSignIn;
        private readonly SettingsManager settings;
        private readonly Notifications notifications = new Notifications();

        private class Notifications : IBrandingDialogService
        {
            public IList<string> Shown;

            public void ShowNotifications() => Shown = AppConfigHelper.Instance.Resolve<ICommunicationChannel>(Key).GetMessages();
        }

        public SideMenuTests()
        {
            server = new StandInServer().Start(Root("3040"), Root("246402"), Root("2826"));
            var info = (AppSettings.ApplicationInfo)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(AppSettings.ApplicationInfo));
            info.AppGenericName = applicationName;
            signIn = new ServiceClient(new ClientRequestContext { ClientId = "id", ClientSecret = "secret", Scope = "news", ServiceUrl = AppSettings.Instance["3040"] }, new DefaultHttpMessageHandler(), IntPtr.Zero);
            AppConfigHelper.Instance.RegisterComponents(Key, typeof(ITranslationManager), new TranslationManager());
            settings = new SettingsManager(applicationName, new Dictionary<string, int> { { "de-DE", 1 } }, new Dictionary<string, string> { { "de-DE", "de" } }, false);
            var channel = new CommunicationChannel(AppSettings.Instance["246402"], DateTime.MinValue, new CommunicationChannelClient(signIn), signIn.CreateAuthorizedHandler(new LoggingDelegatingHandler(new ExceptionDelegatingHandler(new DefaultHttpMessageHandler()))), "de-DE", "de", IntPtr.Zero, 30, 20);
            var usageReporter = new UsageReporter();
            AppConfigHelper.Instance.RegisterComponents(Key, typeof(AppSettings.ApplicationInfo), info);
            AppConfigHelper.Instance.RegisterComponents(Key, typeof(Melvemex.SwitchRangeConfigurator.Client.ContractLayer.Interfaces.IConfigurationModel), settings);
            userSignIn = Tests.SignIn.SignInTests.SignedIn(server);
            AppConfigHelper.Instance.RegisterComponents(Key, typeof(ICommunicationChannel), channel);
            AppConfigHelper.Instance.RegisterComponents(Key, typeof(INewsService), channel);
            AppConfigHelper.Instance.RegisterComponents(Key, typeof(ISaCLicensingService), usageReporter);
            AppConfigHelper.Instance.RegisterComponents(Key, typeof(IBrandingDialogService), notifications);
        }

        public void Dispose()
        {
            server.Dispose();
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "2116", applicationName);
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>The root of the address the setting gives.</summary>
        private static string Root(string key)
        {
            return new Uri(new Uri(AppSettings.Instance[key]), "/").AbsoluteUri;
        }

        private bool Reported(string action)
        {
            return SpinWait.SpinUntil(() => { lock (server.Received) { return server.Received.Any(request => request.Path == "/usage" && request.Text.Contains("\"Feature\":\"" + action + "\"")); } }, 10000);
        }

        [Fact]
        public void TheMenuCountsTheUnreadNewsAndShowingThemMarksThemRead()
        {
            var menu = new SwitchRangeHamburgerMenuViewModel();
            try
            {
                Assert.True(SpinWait.SpinUntil(() => menu.UnreadNewsCountForMenuItem == 2, 10000));
                Assert.Equal("user@127.0.0.1", menu.ClientEmail);

                menu.CommunicationChannelCommand.Execute(null);

                Assert.Equal(new[] { "Neue Schalterprogramme im Katalog.", "Wartung des Katalogs am Wochenende." }, notifications.Shown);
                Assert.Equal(0, menu.UnreadNewsCountForMenuItem);
                Assert.Equal(DateTime.Today.AddDays(-1), settings.CommunicationChannelUpdateDate);
                Assert.True(Reported("CommunicationChannel"));

                // Help starts the add-in's -Hilfe_de.pdf beside it; the build output holds that file. Nothing opens
                // a PDF under Mono, so a program under its name beside the add-in the runner runs tells the path.
                settings.Language = "de";
                string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SwitchRangeConfigurator-Hilfe_de.pdf");
                string help = Path.Combine(Path.GetDirectoryName(typeof(SwitchRangeHamburgerMenuViewModel).Assembly.Location), Path.GetFileName(shipped));
                Assert.True(File.Exists(shipped));
                if (File.Exists(help)) File.Move(help, help + ".kept");
                try
                {
                    File.WriteAllText(help, "#!/bin/sh\nprintf %s \"$0\" > \"$0.started\"\n");
                    Process.Start(new ProcessStartInfo("chmod", "+x \"" + help + "\"") { UseShellExecute = false }).WaitForExit();
                    menu.DocumentationCommand.Execute(null);
                    Assert.True(SpinWait.SpinUntil(() => File.Exists(help + ".started") && new FileInfo(help + ".started").Length > 0, 10000));
                    Assert.Equal(help, File.ReadAllText(help + ".started"));
                }
                finally
                {
                    File.Delete(help);
                    File.Delete(help + ".started");
                    if (File.Exists(help + ".kept")) File.Move(help + ".kept", help);
                }
            }
            finally
            {
                menu.ReleaseNewsService();
            }
        }

        [Fact]
        public void SigningOutLogsOffAndSignsOutOfTheSignInService()
        {
            Assert.NotNull(userSignIn.GetAccessToken());
            var menu = new SwitchRangeHamburgerMenuViewModel();
            menu.ReleaseNewsService();
            bool signedOut = false;
            menu.SignedOut += (sender, e) => signedOut = true;

            menu.SignOutCommand.Execute(null);

            Assert.True(signedOut);
            Assert.False(userSignIn.IsLoggedIn());
            Assert.True(Reported("Logout"));
        }

        [Fact]
        public void SigningOutWithoutASessionStillEndsInTheSignedOutEvent()
        {
            userSignIn.Logout();
            var menu = new SwitchRangeHamburgerMenuViewModel();
            menu.ReleaseNewsService();
            bool signedOut = false;
            menu.SignedOut += (sender, e) => signedOut = true;

            menu.SignOutCommand.Execute(null);

            Assert.True(signedOut);
        }

        [Fact]
        public void TheNewsComeBackOnAThreadWithAWindowsFormsSynchronizationContext()
        {
            // The first call fetches the news service's token, which later calls reuse.
            var channel = AppConfigHelper.Instance.Resolve<ICommunicationChannel>(Key);
            channel.GetMessages();
            IList<string> news = null;
            var thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new System.Windows.Forms.WindowsFormsSynchronizationContext());
                news = channel.GetMessages();
            }) { IsBackground = true };
            thread.Start();

            Assert.True(thread.Join(20000));
            Assert.Equal(2, news.Count);
        }

        [Fact]
        public void ContactFailsWhenNothingCanOpenTheAddress()
        {
            // With no opener on the path, the configured mail address can't be opened (and no mail
            // client starts): the menu then shows its own message.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", folder);
            try
            {
                Assert.False(new ContactService().ContactUs());
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(folder);
            }
        }
    }
}
