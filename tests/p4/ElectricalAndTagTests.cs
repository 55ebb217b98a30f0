using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Xunit;

namespace Tests.P4
{
    /// <summary>
    /// The 400/230 V distribution system of the project, and the text height read from a tag type name.
    /// </summary>
    public class ElectricalAndTagTests
    {
        [Fact]
        public void DistributionSystemIsCreatedOnceWithItsTwoVoltages()
        {
            var document = new Document();
            var manager = new DistributionSystemManager(document);

            var created = manager.GetOrCreateDistributionSysType(NewTransaction.Yes);
            var again = manager.GetOrCreateDistributionSysType(NewTransaction.Yes);

            Assert.Same(created, again);
            Assert.Single(manager.LstDistributionSysTypes);
            Assert.Equal(new[] { 230.0, 400.0 }, manager.LstVoltageTypes.Select(item => item.ActualValue).OrderBy(item => item));
        }

        [Fact]
        public void TagTypeNameGivesTheTextHeightBeforeTheFirstSpace()
        {
            Assert.Equal(2.5, new TagFamilyTypeNameParser("2.5 mm").Height);
            Assert.False(new TagFamilyTypeNameParser("Tag mm").CanParse);
        }
    }
}
