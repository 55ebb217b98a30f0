using System.Xml.Linq;
using Databases;
using Melvemex.LanguageSystem;
using Xunit;

namespace Tests.P7
{
    /// <summary>
    /// A dictionary text holds one attribute per language; a missing language falls back to its
    /// minor substitute (Belgian Dutch to Dutch) and, when asked, to English.
    /// </summary>
    public class DictionaryTextTests
    {
        private static readonly DictionaryText Text = new DictionaryText(XElement.Parse("<Text NL-NL=\"Schakelaar\" EN-EN=\"Switch\" />"));

        [Fact]
        public void LanguageFallsBackToItsSubstitutes()
        {
            Assert.Equal("Schakelaar", Text.GetText(DictionaryLanguage.FromOutputLanguage(EOutputLanguage.NL_BE), false));
            Assert.Null(Text.GetText(DictionaryLanguage.FromOutputLanguage(EOutputLanguage.DE_DE), false));
            Assert.Equal("Switch", Text.GetText(DictionaryLanguage.FromOutputLanguage(EOutputLanguage.DE_DE), true));
            Assert.Null(Text.GetExactText(DictionaryLanguage.FromOutputLanguage(EOutputLanguage.NL_BE)));
        }
    }
}
