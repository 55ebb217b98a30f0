using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using ElectricalPhaseColoring;
using EsdProperties;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Xunit;

namespace Tests.P8
{
    public class ElectricalGeometryExtensionTests
    {
        [Fact]
        public void ConduitSizeIsSetAndReadInMillimetres()
        {
            var document = new Document();
            var conduit = document.Add(new Conduit());
            Assert.False(conduit.HasSizeParameter());
            Assert.Null(conduit.GetSize());

            conduit.AddParameter(new InternalDefinition("Size", (BuiltInParameter)(-1140123)), StorageType.Double, 0.0);
            conduit.SetSize(304.8, NewTransaction.Required);
            Assert.Equal(1.0, conduit.get_Parameter((BuiltInParameter)(-1140123)).AsDouble(), 9);
            Assert.Equal(304.8, conduit.GetSize().Value, 9);
        }

        [Fact]
        public void DisabledBoxTakesTheAddedBoxAndThenGrows()
        {
            BoundingBoxXYZ box = BoundingBoxXYZExtensions.CreateDisabled();
            box.Add(new BoundingBoxXYZ { Min = new XYZ(1, 1, 1), Max = new XYZ(2, 2, 2) });
            Assert.True(box.Enabled);
            Assert.Equal(1, box.Min.X);

            box.Add(new BoundingBoxXYZ { Min = new XYZ(0, 3, 0), Max = new XYZ(5, 1, 2) });
            Assert.Equal(new[] { 0.0, 1.0, 0.0 }, new[] { box.Min.X, box.Min.Y, box.Min.Z });
            Assert.Equal(new[] { 5.0, 2.0, 2.0 }, new[] { box.Max.X, box.Max.Y, box.Max.Z });
            // A disabled box adds nothing.
            box.Add(BoundingBoxXYZExtensions.CreateDisabled());
            Assert.Equal(5.0, box.Max.X);
        }
    }
}
