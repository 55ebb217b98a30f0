using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Autodesk.Revit.UI;
using CatalogueStandIn;
using KFEDFDOCDLHKFEBLGLMMCKNHGKGLMOPEBCPE;
using Melvemex.AutoUpdate;
using Melvemex.AutoUpdateSystem.SkdBls;
using Melvemex.FunctionLibrary.Localization.Core;
using Melvemex.SharedUtilities;
using Melvemex.SwitchRangeConfigurator.Client;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Managers;
using Melvemex.SwitchRangeConfigurator.Client.InfrastructureLayer.WebApi;
using Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.Commands;
using ServersStandIn;
using Xunit;

namespace Tests.Start
{
    /// <summary>
    /// The services the start registers for the commands, as the edit command's InitializeServices
    /// builds its catalogue client from them.
    /// </summary>
    public class CommandServicesTests
    {
        private class EditCommand : ExternalCommandBase
        {
            public void Initialize(UIApplication application) => InitializeServices(application);
        }

        private class Answer : HttpMessageHandler
        {
            public HttpStatusCode Status;

            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                return Task.FromResult(new HttpResponseMessage(Status));
            }
        }

        [Fact]
        public void TheEditCommandsCatalogueClientSignsInAndAnswers()
        {
            string key = StringTable.Get(2206);
            using (StandInServer signIn = new StandInServer().Start())
            using (CatalogueServer catalogue = new CatalogueServer().Start(AppSettings.Instance[key]))
            {
                // Its branding list holds WPF images, which Mono can't load: the fields read here are set alone.
                var info = (AppSettings.ApplicationInfo)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(AppSettings.ApplicationInfo));
                info.AppGenericName = "CommandServicesTests";
                info.AppGuid = "guid";
                var signInClient = Tests.SignIn.SignInTests.SignedIn(signIn);
                AppConfigHelper.Instance.RegisterComponents(key, typeof(AppSettings.ApplicationInfo), info);
                AppConfigHelper.Instance.RegisterComponents(key, typeof(ITranslationManager), new TranslationManager());
                var settings = new SettingsManager(info.AppGenericName, new Dictionary<string, int> { { "en-US", 1 } }, new Dictionary<string, string> { { "en-US", "en-US" } }, false);
                AppConfigHelper.Instance.RegisterComponents(key, typeof(SettingsManager), settings);
                AppConfigHelper.Instance.RegisterComponents(key, typeof(ISettingsManager), settings);
                App.RegisterUpdateChecker(info.AppGenericName, null);

                try
                {
                    new EditCommand().Initialize(new UIApplication(new Autodesk.Revit.ApplicationServices.Application { VersionNumber = "2024" }));
                }
                catch (TypeLoadException)
                {
                    // Under Mono its last step, the WPF dialog service, can't load; the client is registered before.
                }

                Assert.Equal(new[] { "Aurora", "Basalt" }, AppConfigHelper.Instance.Resolve<IWebApiClient>(key).GetSeriesAsync().Result.Select(series => series.Name));
                Assert.True(signInClient.IsLoggedIn());
            }
        }

        [Fact]
        public void WithoutAnUpdateServerAConflictFromTheServerMakesTheUpdateMandatoryAndAnnouncesItOnce()
        {
            App.RegisterUpdateChecker("CommandServicesTests", null);
            var service = AppConfigHelper.Instance.Resolve<IUpdateService>(StringTable.Get(2206));
            int announced = 0;
            service.UpdateAvailable += (sender, e) => announced++;
            var answer = new Answer { Status = HttpStatusCode.OK };
            using (var client = new HttpClient(service.CreateMessageHandler(answer)))
            {
                client.GetAsync("http://127.0.0.1/").Wait();
                Assert.Equal(UpdateStatus.CheckNotStarted, service.GetUpdateStatus());

                answer.Status = HttpStatusCode.Conflict;
                Assert.ThrowsAny<Exception>(() => client.GetAsync("http://127.0.0.1/").Wait());
            }

            Assert.Equal(UpdateStatus.Mandatory, service.GetUpdateStatus());
            Assert.Equal(UpdateStatus.Mandatory, service.GetUpdateStatus());
            Assert.Equal(1, announced);
        }
    }
}
