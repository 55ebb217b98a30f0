using System.Collections.Generic;
using Autodesk.Revit.DB;
using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;
using Xunit;

namespace Tests.P4
{
    /// <summary>
    /// A placed annotation symbol gives its family's curves moved by the instance's transform.
    /// </summary>
    public class AnnotationGeometryTests
    {
        [Fact]
        public void InstanceCurvesAreTheSymbolCurvesTransformed()
        {
            var symbolCurves = new AnnotationModelSpaceElements { LstCurves = new List<Curve> { Line.CreateBound(XYZ.Zero, new XYZ(1, 0, 0)) } };
            var symbol = new AnnotationSymbolInfo("Family", "Type", true, null, null, null, symbolCurves, new List<AnnotationInstanceInfo>());
            var instance = new AnnotationInstanceInfo(symbol, true, Transform.CreateTranslation(new XYZ(0, 5, 0)));

            Curve curve = Assert.Single(instance.FamilyAnnotationCurves.GetAllCurves());

            Assert.Equal(5.0, curve.GetEndPoint(1).Y, 9);
            Assert.Equal(0.0, symbolCurves.LstCurves[0].GetEndPoint(1).Y, 9);
        }
    }
}
