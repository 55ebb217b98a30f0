using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;
using Melvemex.Revit.Utilities.Cache;
using Melvemex.Shared.StabiCAD.BusinessLayer.SymbolSystem;
using Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem;
using Xunit;

namespace Tests.Rest2
{
    /// <summary>
    /// A vertical symbol is looked for under the vertical form of its defined horizontal family,
    /// then under the horizontal and hanger names of its base name, then under its file name.
    /// </summary>
    public class SymbolFamilyNameTests
    {
        [Fact]
        public void VerticalSymbolTurnsItsHorizontalFamilyVertical()
        {
            new BLELSymbolManager().UpdateOrInsert(new DTOELSymbol { Name = "XX_Lamp_MD", NotHostedFamily = "XX_Lamp _ HORIZONTAL" });
            SessionCache.Instance.SymbolDefinitionCache.Reset();

            Assert.Equal(new[] { "XX_Lamp _ VERTICAL", "XX_Lamp _ HORIZONTAL", "[XX]_Lamp _ HORIZONTAL", "AT10_Lamp _ ANHAENGER", "XX_Lamp_MD" },
                new VerticalSymbolFamily("XX_Lamp_MD").LstFamilyNames);
            Assert.Equal("XX_Unknown _ VERTICAL", new VerticalSymbolFamily("Unknown").LstFamilyNames[0]);
        }
    }
}
