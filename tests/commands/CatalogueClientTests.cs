using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using Authentication;
using CatalogueStandIn;
using JJKPMDAPKNKFHFJFOFBGPOGLPCJHNCDHOBEO;
using KFEDFDOCDLHKFEBLGLMMCKNHGKGLMOPEBCPE;
using Melvemex.AutoUpdate;
using Melvemex.FunctionLibrary.Localization.Core;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Managers;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
using Xunit;

namespace Tests.Commands
{
    public class CatalogueClientTests : IDisposable
    {
        private readonly CatalogueServer server;
        private readonly IGIEBNDJJMEFIDDFFIKAHJJBLPJJIMBPJHAJ client;

        /// <summary>
        /// Passes requests on unchanged, in place of the sign-in and update handlers.
        /// </summary>
        private class PassThrough : IAuthenticationService, IUpdateService
        {
            public event EventHandler UpdateAvailable;
            public DelegatingHandler CreateAuthenticationHandler(HttpMessageHandler innerHandler) => new Handler(innerHandler);
            public DelegatingHandler CreateMessageHandler(HttpMessageHandler innerHandler) => new Handler(innerHandler);
            public UpdateStatus GetUpdateStatus() => default(UpdateStatus);
            public string GetAccessToken() => null;
            public IReadOnlyList<System.Security.Claims.Claim> GetClaims() => null;
            public IReadOnlyList<System.Security.Claims.Claim> GetClaims(string token) => null;
            public bool IsLoggedIn() => true;
            public System.Threading.Tasks.Task<bool> LoginAsync() => null;
            public void Logout() { }
            public System.Threading.Tasks.Task LogoutAsync() => null;
            public void AttachBrowser(WebBrowser browser) { }
            public void DetachBrowser(WebBrowser browser) { }

            private class Handler : DelegatingHandler
            {
                public Handler(HttpMessageHandler innerHandler) : base(innerHandler) { }
            }
        }

        public CatalogueClientTests()
        {
            string key = StringTable.Get(2206);
            ServiceLocator.Instance.Register(key, typeof(ITranslationManager), new TranslationManager());
            var settings = new SettingsManager("CommandsTests", new Dictionary<string, int> { { "DE", 1 } }, new Dictionary<string, string> { { "de", "Deutsch" } }, false);
            ServiceLocator.Instance.Register(key, typeof(ISettingsManager), settings);
            server = new CatalogueServer().Start();
            client = new IGIEBNDJJMEFIDDFFIKAHJJBLPJJIMBPJHAJ(server.BaseUrl, "provider", "product", "de", "DE", false, "2024", new PassThrough(), new PassThrough());
        }

        public void Dispose()
        {
            client.Dispose();
            server.Dispose();
        }

        [Fact]
        public void AnswersFollowTheChosenSeriesProgramFrameTypeAndFrame()
        {
            Assert.Equal(new[] { "Aurora", "Basalt" }, client.GetSeriesAsync().Result.Select(series => series.Name));
            Assert.Equal(new[] { "Aurora Classic", "Aurora Glass" }, client.GetProgramsBySeriesIdAsync(1).Result.Select(program => program.Name));
            Assert.Equal(3, Assert.Single(client.GetFrameTypesByProgramIdAsync(3).Result).Id);
            Assert.Equal(new[] { 1, 2, 3 }, client.GetFramesByFrameTypeIdAsync(1).Result.Select(frame => frame.ElementNumber));
            Assert.Equal(FunctionCategory.JunctionBox, client.GLCEEONCBKPCJGMPEHBKFHCHOBLKFNGDOCNA(FunctionCategory.JunctionBox).Result.FunctionCategory);
            Assert.Equal(4, client.GetCoverTypeInitialPositionAsync("4100000000041").Result);
            var configuration = Assert.Single(client.GetConfigurationsAsync(2, new List<int> { 2 }, ElementOrientations.Horizontal).Result);
            Assert.Equal(2, configuration.Cover.CoverTypeId);
            Assert.Equal(Functions.Power, configuration.Function.Function);
        }

        [Fact]
        public void TheDialogsImagesAreFilesAndADownloadTheCatalogueDoesNotHaveIsNull()
        {
            Assert.NotNull(client.GetCoverFunctionImageAsync(Functions.Power).Result.Stream);
            Assert.NotNull(client.GetFloorProbeFunctionImageAsync(Functions.Power).Result.Stream);
            Assert.NotNull(client.GetFramePreviewByFrameIdAsync(1).Result.Stream);
            Assert.Null(client.GetFramePreviewByFrameIdAsync(99).Result);
        }
    }
}
