using System;
using System.Collections.Generic;
using System.IO;
using Melvemex.FunctionLibrary.Localization.Core;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Managers;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Tools;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
using Melvemex.SwitchRangeConfigurator.TransferLayer;
using Xunit;

namespace Tests.Commands
{
    public class SettingsManagerTests : IDisposable
    {
        private readonly string applicationName = "CommandsTests" + Guid.NewGuid().ToString("N");

        public SettingsManagerTests()
        {
            ServiceLocator.Instance.Register(StringTable.Get(2206), typeof(ITranslationManager), new TranslationManager());
        }

        public void Dispose()
        {
            Directory.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), StringTable.Get(2116), applicationName), true);
        }

        private SettingsManager Open()
        {
            return new SettingsManager(applicationName, new Dictionary<string, int> { { "DE", 1 }, { "AT", 2 } }, new Dictionary<string, string> { { "de", "Deutsch" }, { "en", "English" } }, false);
        }

        [Fact]
        public void SavedSettingsAreLoadedAgain()
        {
            SettingsManager settings = Open();
            var frame = new DTOFrame { GTIN = "4200000000002", FamilyName = "Frame", Manufacturer = new DTOManufacturer { Name = "M" }, Orientation = ElementOrientations.Vertical };
            var cover = new DTOCover { GTIN = "4100000000011", CoverClass = new DTOCoverClass { EMCSCategory = "Switch" } };
            var gang = new FunctionGroupProperties(new CoverProperties(cover, "Switch", "Glass", false, 0, new DTOFunction { Category = new DTOCategory() }), null, null, null, null);
            settings.SwitchRangeConfiguration = new SwitchRangeGroupProperties(new FrameProperties(frame, "Aurora", "Classic", "White", false), new List<FunctionGroupProperties> { gang }, 1200, true);
            settings.Localization = "AT";
            settings.Language = "en";
            settings.WindowWidth = 1234;
            settings.Save();

            SettingsManager loaded = Open();

            Assert.Equal("AT", loaded.Localization);
            Assert.Equal("en", loaded.Language);
            Assert.Equal(1234, loaded.WindowWidth);
            Assert.Equal("4200000000002", loaded.SwitchRangeConfiguration.FrameProperties.GTIN);
            Assert.Equal(ElementOrientations.Vertical, loaded.SwitchRangeConfiguration.FrameProperties.Orientation);
            Assert.Equal("4100000000011", loaded.SwitchRangeConfiguration.FunctionGroupProperties[0].CoverProperties.GTIN);
            Assert.Equal(1200, loaded.SwitchRangeConfiguration.MountingHeight);
        }

        [Fact]
        public void TheSavedProxyPasswordIsNotWrittenAsTypedAndLoadsAgain()
        {
            SettingsManager settings = Open();
            settings.ProxyPassword = SecureStringHelper.ConvertToSecureString("Proxy-Secret-7");
            settings.Save();

            Assert.DoesNotContain("Proxy-Secret-7", File.ReadAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), StringTable.Get(2116), applicationName, StringTable.Get(4192))));
            Assert.Equal("Proxy-Secret-7", SecureStringHelper.ConvertToUnsecureString(Open().ProxyPassword));
        }

        [Fact]
        public void AFirstRunOffersTheDialogTheEmptyConfigurationAndKeepsItWithTheWindowSize()
        {
            SettingsManager settings = Open();
            Assert.Equal(1050, settings.SwitchRangeConfiguration.MountingHeight);
            settings.WindowWidth = 1234;
            settings.Save();

            SettingsManager loaded = Open();
            Assert.Equal(1234, loaded.WindowWidth);
            Assert.Equal(2, loaded.SwitchRangeConfiguration.FrameProperties.NumberOfGangs);
        }
    }
}
