using System;
using System.Collections.Generic;
using System.Linq;
using CatalogueStandIn;
using JJKPMDAPKNKFHFJFOFBGPOGLPCJHNCDHOBEO;
using Melvemex.FunctionLibrary.Localization.Core;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Managers;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
using Xunit;

namespace Tests.Commands
{
    public class CatalogueClientTests : IDisposable
    {
        private readonly CatalogueServer server;
        private readonly ServersStandIn.StandInServer signIn = new ServersStandIn.StandInServer().Start();
        private readonly WebApiClient client;

        public CatalogueClientTests()
        {
            string key = StringTable.Get(2206);
            ServiceLocator.Instance.Register(key, typeof(ITranslationManager), new TranslationManager());
            var settings = new SettingsManager("CommandsTests", new Dictionary<string, int> { { "DE", 1 } }, new Dictionary<string, string> { { "de", "Deutsch" } }, false);
            ServiceLocator.Instance.Register(key, typeof(ISettingsManager), settings);
            server = new CatalogueServer().Start();
            Melvemex.SwitchRangeConfigurator.Client.App.RegisterUpdateChecker("CommandsTests", null);
            client = new WebApiClient(server.BaseUrl, "provider", "product", "de", "DE", false, "2024", Tests.SignIn.SignInTests.SignedIn(signIn), ServiceLocator.Instance.Resolve<KFEDFDOCDLHKFEBLGLMMCKNHGKGLMOPEBCPE.IUpdateService>(key));
        }

        public void Dispose()
        {
            client.Dispose();
            server.Dispose();
            signIn.Dispose();
        }

        [Fact]
        public void AnswersFollowTheChosenSeriesProgramFrameTypeAndFrame()
        {
            Assert.Equal(new[] { "Aurora", "Basalt" }, client.GetSeriesAsync().Result.Select(series => series.Name));
            Assert.Equal(new[] { "Aurora Classic", "Aurora Glass" }, client.GetProgramsBySeriesIdAsync(1).Result.Select(program => program.Name));
            Assert.Equal(3, Assert.Single(client.GetFrameTypesByProgramIdAsync(3).Result).Id);
            Assert.Equal(new[] { 1, 2, 3 }, client.GetFramesByFrameTypeIdAsync(1).Result.Select(frame => frame.ElementNumber));
            Assert.Equal(FunctionCategory.JunctionBox, client.GetCategoryAsync(FunctionCategory.JunctionBox).Result.FunctionCategory);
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
