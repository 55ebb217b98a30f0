using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;
using Xunit;

namespace Tests.Fppalm2
{
    /// <summary>
    /// A symbol family's nested parts are described one by one, with their own visibility; site
    /// elements are left out.
    /// </summary>
    public class GenericModelSymbolTests
    {
        private static FamilyInstance Part(Document familyDocument, string name, BuiltInCategory category, int visible)
        {
            var family = familyDocument.Add(new Family { Name = name, FamilyCategory = new Category(category) });
            var part = familyDocument.Add(new FamilyInstance { Symbol = familyDocument.Add(new FamilySymbol { Name = name, Family = family }), Category = new Category(category) });
            part.AddParameter(new InternalDefinition("Visible", BuiltInParameter.IS_VISIBLE_PARAM), StorageType.Integer, visible);
            return part;
        }

        [Fact]
        public void NestedPartsAreDescribedWithTheirVisibilityAndSiteElementsLeftOut()
        {
            var project = new Document();
            var familyDocument = new Document(project.Application) { IsFamilyDocument = true };
            using (var transaction = new Transaction(familyDocument, "parts"))
            {
                transaction.Start();
                Part(familyDocument, "Lamp_Body", BuiltInCategory.OST_GenericModel, 0);
                Part(familyDocument, "Ground", BuiltInCategory.OST_Site, 1);
                transaction.Commit();
            }

            List<AnnotationSymbolInfo> parts = new GenericModelSymbolCollector(project).GetSymbolDescriptions(familyDocument, null, new Dictionary<string, bool>(), false);

            var body = Assert.Single(parts);
            Assert.Equal("Lamp_Body", body.FamilyName);
            Assert.False(body.Visible);
            Assert.NotNull(body.FamilyAnnotationCurves);
        }

        [Fact]
        public void APartWhoseGeometryIsASolidIsStillDescribed()
        {
            var project = new Document();
            var familyDocument = new Document(project.Application) { IsFamilyDocument = true };
            using (var transaction = new Transaction(familyDocument, "parts"))
            {
                transaction.Start();
                Part(familyDocument, "Lamp_Body", BuiltInCategory.OST_GenericModel, 1).Geometry = new GeometryElement(new GeometryObject[] { new Solid() });
                transaction.Commit();
            }

            List<AnnotationSymbolInfo> parts = new GenericModelSymbolCollector(project).GetSymbolDescriptions(familyDocument, null, new Dictionary<string, bool>(), false);

            Assert.Equal("Lamp_Body", Assert.Single(parts).FamilyName);
        }
    }
}
