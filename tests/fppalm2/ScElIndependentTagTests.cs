using Autodesk.Revit.DB;
using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Xunit;

namespace Tests.Fppalm2
{
    /// <summary>
    /// A tag head placed at a distance from its element reads back as that distance.
    /// </summary>
    public class ScElIndependentTagTests
    {
        [Fact]
        public void TheTagHeadDistanceReadsBackAsSet()
        {
            var document = new Document();
            IndependentTag tag;
            View view;
            using (var transaction = new Transaction(document, "tag"))
            {
                transaction.Start();
                view = document.Add(new ViewPlan { Scale = 50 });
                var symbol = document.Add(new FamilySymbol { Name = "Lamp", Family = new Family { Name = "Lamp" } });
                var lamp = document.Add(new FamilyInstance { Symbol = symbol, Location = new LocationPoint(new XYZ(10, 5, 0)) });
                tag = IndependentTag.Create(document, view.Id, new Reference(lamp), false, TagMode.TM_ADDBY_CATEGORY, TagOrientation.Horizontal, XYZ.Zero);
                transaction.Commit();
            }
            var scElTag = new ScElIndependentTag(tag, view);

            scElTag.SetTagHeadPosition(new XYZ(4, 2, 0), NewTransaction.Yes);

            XYZ distance = scElTag.GetTagHeadDistance();
            Assert.Equal(4, distance.X, 6);
            Assert.Equal(2, distance.Y, 6);
        }
    }
}
