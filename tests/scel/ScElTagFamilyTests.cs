using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;
using Xunit;

namespace Tests.Scel
{
    public class ScElTagFamilyTests
    {
        static Family TagFamily(Document document, BuiltInCategory category, params string[] typeNames)
        {
            var family = document.Add(new Family { Name = "Tag", FamilyCategory = new Category(category) });
            foreach (string name in typeNames)
            {
                document.Add(new FamilySymbol { Name = name, Family = family });
            }
            return family;
        }

        [Fact]
        public void TagIsSizedToTheTypeWhoseHeightIsNearest()
        {
            var document = new Document(new Application());
            var family = TagFamily(document, BuiltInCategory.OST_ElectricalFixtureTags, "Standard", "3.5 mm", "2.0 mm");

            FamilySymbol symbol = new ScElTagFamily(family).GetClosestFamilySymbol(2.5);

            Assert.Equal("2.0 mm", symbol.Name);
        }

        [Fact]
        public void OnlyElectricalTagFamiliesAreTaken()
        {
            var document = new Document(new Application());
            var family = TagFamily(document, BuiltInCategory.OST_GenericModel, "2.0 mm");

            Assert.ThrowsAny<System.Exception>(() => new ScElTagFamily(family));
        }
    }
}
