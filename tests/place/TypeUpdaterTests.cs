using Autodesk.Revit.DB;
using JEFPJHGMDHAONNDIIDJCLBJCCOIHCIMJCNEB;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Handling.FamilyConfiguration;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
using Melvemex.SwitchRangeConfigurator.TransferLayer;
using Xunit;

namespace Tests.Place
{
    public class TypeUpdaterTests
    {
        private sealed class Converter : HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE.IScadFamilyConverter
        {
            public bool NeedStabiCADConversion => false;
            public void ConvertToScadEL(ref FamilySymbol familySymbol) { }
        }

        [Fact]
        public void CoverTypeIsMadeFromTheTemplateWithTheCataloguesDataTheConfiguratorReadsBack()
        {
            var document = new Document();
            var family = document.Add(new Family { Name = "Switch - M" });
            var template = document.Add(new FamilySymbol { Name = "tlbGenericSwd80", Family = family });
            var gtin = template.AddParameter(new ExternalDefinition("GTINParameterName", System.Guid.NewGuid()), StorageType.String);
            template.AddParameter(new ExternalDefinition("CoverTypeParameterName", System.Guid.NewGuid()), StorageType.String);
            var cover = Tests.Commands.PlacementTests.Gang(0, "Switch", Functions.Push, "4199").CoverProperties;

            FamilySymbol created = ((ISymbolProvider)new CoverTypeUpdater(family, cover, new Converter())).LoadSymbol();

            Assert.Equal(cover.FamilySymbolName, created.Name);
            Assert.Equal("4199", new CoverFamilySymbol(created).GetGTIN());
            Assert.Equal("Switch", new CoverFamilySymbol(created).CoverType);
            Assert.Null(gtin.AsString());
        }

        [Fact]
        public void SpoutsOfOneSeriesWithDifferentArticlesGetTypesOfTheirOwn()
        {
            var document = new Document();
            var family = document.Add(new Family { Name = "Spout" });
            document.Add(new FamilySymbol { Name = "tlbGenericSwd80", Family = family });
            var first = new SpoutProperties(new DTOSpout { Series = "S", ArticleType = "A1" }, "Spout");
            var second = new SpoutProperties(new DTOSpout { Series = "S", ArticleType = "A2" }, "Spout");

            FamilySymbol one = ((ISymbolProvider)new SpoutTypeUpdater(family, first, new Converter())).LoadSymbol();
            FamilySymbol two = ((ISymbolProvider)new SpoutTypeUpdater(family, second, new Converter())).LoadSymbol();

            Assert.NotSame(one, two);
        }
    }
}
