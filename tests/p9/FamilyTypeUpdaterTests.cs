using System.Collections.Generic;
using Autodesk.Revit.DB;
using HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE;
using JEFPJHGMDHAONNDIIDJCLBJCCOIHCIMJCNEB;
using Xunit;

namespace Tests.P9
{
    /// <summary>
    /// The family type updater base: a missing type is duplicated from the template type, filled,
    /// then handed to the converter; an existing type of that name is reused.
    /// </summary>
    public class FamilyTypeUpdaterTests
    {
        private sealed class Converter : IScadFamilyConverter
        {
            public readonly List<FamilySymbol> Converted = new List<FamilySymbol>();

            public bool NeedStabiCADConversion => true;

            public void ConvertToScadEL(ref FamilySymbol familySymbol) => Converted.Add(familySymbol);
        }

        private sealed class Updater(Family family, Converter converter) : FamilyTypeUpdater(family, converter)
        {
            public readonly List<FamilySymbol> Filled = new List<FamilySymbol>();

            protected override string FamilySymbolName => "Frame 1";

            public override void ApplyProperties(FamilySymbol familySymbol) => Filled.Add(familySymbol);
        }

        [Fact]
        public void MissingTypeIsDuplicatedFromTheTemplateThenReused()
        {
            var document = new Document();
            var family = document.Add(new Family { Name = "Frames" });
            document.Add(new FamilySymbol { Name = "Other", Family = family });
            var template = document.Add(new FamilySymbol { Name = "TLBGENERICSWD80", Family = family });
            var converter = new Converter();
            ISymbolProvider provider = new Updater(family, converter);

            Assert.Null(provider.GetDefaultSymbol());
            FamilySymbol created = provider.LoadSymbol();
            Assert.Equal("Frame 1", created.Name);
            Assert.NotSame(template, created);
            Assert.Equal(new[] { created }, converter.Converted);
            Assert.True(provider.IsSupported(created));

            var again = new Updater(family, converter);
            Assert.Same(created, ((ISymbolProvider)again).LoadSymbol());
            Assert.Empty(again.Filled);
        }
    }
}
