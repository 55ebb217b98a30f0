using LanguageTexts;
using Melvemex.Shared.General.LanguageSystem;
using Xunit;
using Language = Melvemex.Shared.General.LanguageSystem.NEIDHELBDCBLNAMPOOJKGGKPKCNBDHGLOHIPO;

namespace Tests.Lang
{
    public class MultiLanguageTextTests
    {
        private const string Separator = "¶ãßÔäõØ";

        [Fact]
        public void TextOfALanguageFallsBackToItsSubstitutesThenTheDefault()
        {
            var text = new MultiLanguageText("Default" + Separator + "de-DE" + Separator + "Hallo" + Separator + "en-US" + Separator + "Hello");
            Assert.Equal("Hallo", text.GetText(Language.CNKCFNNEKODNLKCCGMLMIBADHICCCGPGGOMD("de-AT"), FallBack.No));
            Assert.Equal("Default", text.GetText(Language.CNKCFNNEKODNLKCCGMLMIBADHICCCGPGGOMD("fr-FR"), FallBack.Yes));

            var withoutDefault = new MultiLanguageText(Separator + "de-DE" + Separator + "Hallo" + Separator + "en-US" + Separator + "Hello");
            Assert.Equal("Hello", withoutDefault.GetText(Language.CNKCFNNEKODNLKCCGMLMIBADHICCCGPGGOMD("fr-FR"), FallBack.Yes));
            Assert.Equal(string.Empty, withoutDefault.GetText(Language.CNKCFNNEKODNLKCCGMLMIBADHICCCGPGGOMD("fr-FR"), FallBack.No));
        }

        [Fact]
        public void BrokenStructureGivesTheWholeText()
        {
            var text = new MultiLanguageText("Default" + Separator + "xx" + Separator + "Hallo");
            Assert.Equal(MultiLanguageText.EUserValuesCorrectness.Incorrect, text.UserValuesCorrectness);
            Assert.Equal(text.StrKeyText, text.GetText(Language.CNKCFNNEKODNLKCCGMLMIBADHICCCGPGGOMD("de-DE"), FallBack.Yes));
        }
    }
}
