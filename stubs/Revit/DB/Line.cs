// Stands in for Revit's API: Autodesk.Revit.DB.Line.
namespace Autodesk.Revit.DB;

public class Line : Curve
{
    readonly XYZ start, end;

    Line(XYZ start, XYZ end, bool bound) { this.start = start; this.end = end; IsBound = bound; }

    public static Line CreateBound(XYZ endpoint1, XYZ endpoint2)
    {
        if (endpoint1.IsAlmostEqualTo(endpoint2)) throw new Exceptions.ArgumentsInconsistentException("Curve length is too small.");
        return new Line(endpoint1, endpoint2, true);
    }

    public static Line CreateUnbound(XYZ origin, XYZ direction) => new Line(origin, origin.Add(direction.Normalize()), false);

    public XYZ Origin => start;
    public XYZ Direction => end.Subtract(start).Normalize();
    public override double Length => IsBound ? start.DistanceTo(end) : double.PositiveInfinity;
    public override XYZ GetEndPoint(int index) => index == 0 ? start : end;
    public override Curve CreateTransformed(Transform transform) => new Line(transform.OfPoint(start), transform.OfPoint(end), IsBound);
}
