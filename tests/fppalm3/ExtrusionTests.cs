using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Melvemex.MiriNor.EL.Revit.BL.Shared.Families;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.MiriNor.Shared.Revit.BL.Platform;
using Xunit;

namespace Tests.Fppalm3
{
    public class ExtrusionTests
    {
        [Fact]
        public void CutIsReusedWhenOneOfTheSizeIsAtThePointElseAVoidSquareIsMade()
        {
            var document = new Document(new Application()) { IsFamilyDocument = true };
            var view = document.Add(new View { Name = LocalizerKeys.PickReferenceLocation });
            document.Do(NewTransaction.Yes, () => view.SketchPlane = SketchPlane.Create(document, Plane.CreateByNormalAndOrigin(XYZ.BasisZ, XYZ.Zero)));
            var existing = document.Add(new Extrusion { Visible = false, BoundingBox = new BoundingBoxXYZ { Min = new XYZ(-Math.MMToFeet(10), -Math.MMToFeet(10), 0), Max = new XYZ(Math.MMToFeet(10), Math.MMToFeet(10), 2) } });
            var creator = new ExtrusionFamilyCreator(document);

            var reused = creator.GetOrCreateFamily(XYZ.Zero, false, 10);
            var made = creator.GetOrCreateFamily(XYZ.Zero, true, 10);

            Assert.Same(existing, reused.Item1);
            Assert.False(reused.Item2);
            Assert.True(made.Item2);
            Assert.False(made.Item1.IsSolid);
            Assert.True(made.Item1.Visible);
            Assert.Equal(Math.MMToFeet(10), made.Item1.EndOffset, 9);
            Assert.Equal(4, made.Item1.Sketch.Cast<CurveArray>().Single().Size);
        }
    }
}
