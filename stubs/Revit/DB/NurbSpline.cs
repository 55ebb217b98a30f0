// Stands in for Revit's API: Autodesk.Revit.DB.NurbSpline.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB;

public class NurbSpline : Curve
{
    readonly IList<XYZ> points;
    public NurbSpline(IList<XYZ> controlPoints) { points = controlPoints; }
    public bool isClosed { get; set; }
    public override bool IsClosed => isClosed;
    public override double Length => points.Zip(points.Skip(1), (a, b) => a.DistanceTo(b)).Sum();
    public override XYZ GetEndPoint(int index) => index == 0 ? points[0] : points[points.Count - 1];
    public override Curve CreateTransformed(Transform transform) => new NurbSpline(points.Select(transform.OfPoint).ToList());
}
