using Melvemex.Shared.ALTL.General;
using Melvemex.Shared.General.LanguageSystem;
using Melvemex.LanguageSystem;
using Xunit;

namespace Tests.P2
{
    public class LanguageTests
    {
        [Fact]
        public void MessageFormatterFillsPlaceholdersByPositionAndExplicitIndex()
        {
            var formatter = new MessageFormatter("%s has %d items, first %s1", null) { Parameters = new object[] { "list", 3 } };
            Assert.Equal("list has 3 items, first list", formatter.Format());
        }

        [Fact]
        public void UnknownPlaceholderStaysButMovesTheImplicitNumberingOn()
        {
            var formatter = new MessageFormatter("%q %s", null) { Parameters = new object[] { "a", "b" } };
            Assert.Equal("%q b", formatter.Format(FallBack.No));
        }

        [Fact]
        public void MessageFormatterPadsADecimalToItsWidthAndPrecision()
        {
            var formatter = new MessageFormatter("%4.3d", null) { Parameters = new object[] { 7 } };
            Assert.Equal(" 007", formatter.Format());
        }

        [Fact]
        public void OutputLanguageSubstitutesBelgianByNeighbourThenEnglish()
        {
            var nlBe = OutputLanguage.FromOutputLanguage(EOutputLanguage.NL_BE);
            Assert.Equal("NL-BE", nlBe.Code);
            Assert.Equal(EOutputLanguage.NL_NL, nlBe.GetSubstitute(OutputLanguage.ESubstituteLanguage.Minor).EOutputLanguage);
            Assert.Equal(EOutputLanguage.EN_EN, nlBe.GetSubstitute(OutputLanguage.ESubstituteLanguage.Major).EOutputLanguage);
            Assert.Null(OutputLanguage.FromOutputLanguage(EOutputLanguage.EN_EN).GetSubstitute(OutputLanguage.ESubstituteLanguage.Major));
            Assert.Null(OutputLanguage.FromOutputLanguage(EOutputLanguage.DE_DE).GetSubstitute(OutputLanguage.ESubstituteLanguage.Minor));
        }
    }
}
