using System;
using System.Globalization;
using System.IO;
using System.Threading;
using CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP;
using HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO;
using Melvemex.Shared.General.Exceptions;
using Melvemex.Shared.General.LanguageSystem;
using Xunit;

namespace Tests.Lang
{
    public class LanguageTests
    {
        [Fact]
        public void LanguageProviderReadsTheTextFromTheLanguageFile()
        {
            // The language files ship in the add-in's folder; the test runner runs a shadow copy.
            string folder = Path.Combine(Path.GetDirectoryName(typeof(LanguageTextManager).Assembly.Location), "Languages");
            Directory.CreateDirectory(folder);
            if (!File.Exists(Path.Combine(folder, "AL.xml")))
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages", "AL.xml"), Path.Combine(folder, "AL.xml"));
            }
            var provider = new SwiRaC.LanguageProvider();
            string text = null;
            string error = null;
            Assert.True(provider.LanguageTextCor("en-US", 1095500803, ref text, ref error));
            Assert.Equal("1095500803", text);
            // A code of no language resource fails with the reason.
            Assert.False(provider.LanguageTextCor("EN", 5, ref text, ref error));
            Assert.Contains("5", error);
        }

        [Fact]
        public void LanguageProviderGoesBackToTheSessionLanguageWhenTheLanguageIsCleared()
        {
            var provider = new SwiRaC.LanguageProvider();
            string session = provider.LanguageCurrent;
            provider.LanguageCurrent = "RO";
            Assert.Equal("RO", provider.LanguageCurrent);

            provider.LanguageCurrent = null;
            Assert.Equal(session, provider.LanguageCurrent);
        }

        [Fact]
        public void KeyTextGivesTheTextOfTheLanguageAndFallsBackToItsFirst()
        {
            string keyText = "AB##1033##Yes##1031##Ja";
            Assert.Equal("Ja", LanguageTextManager.Instance.GetText(keyText, "de-DE", FallBack.Yes));
            Assert.Equal("Yes", LanguageTextManager.Instance.GetText(keyText, "fr-FR", FallBack.Yes));
            Assert.Equal(string.Empty, LanguageTextManager.Instance.GetText(keyText, "fr-FR", FallBack.No));
        }

        [Fact]
        public void TextFacadeFallsBackToTheConfiguredLanguageForACultureItDoesNotKnow()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                Type type = typeof(TextLookup).Assembly.GetType("HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.BMOMGOJDPAOLKHFGEEPGNFEEDPPCDJOLNFFA");
                var provider = (ILanguageTextProvider)Activator.CreateInstance(type, true);
                Assert.Equal("EN", provider.LanguageCurrent);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void SystemTextOfAMessageCodeAndNoneWithoutACode()
        {
            Assert.Equal("1095500803", IOFNPOBNIKOIICEKGACOCCEPNMLOBAKINHJN.SystemTexts.GetMessageText(1095500803, (int)EnumSeverity.sevWarning, null, null, null, null, null));
            Assert.Equal(string.Empty, IOFNPOBNIKOIICEKGACOCCEPNMLOBAKINHJN.SystemTexts.GetMessageText(-1, (int)EnumSeverity.sevWarning, null, null, null, null, null));
        }

        [Fact]
        public void MessageProviderRefusesALanguageThatNamesNoCulture()
        {
            Assert.Throws<EStabiException>(() => new MessageSystem.MessageProvider().Get("ALKEY", "no language"));
            Assert.Throws<ArgumentOutOfRangeException>(() => new MessageSystem.MessageProvider().Get(0, "EN"));
        }
    }
}
