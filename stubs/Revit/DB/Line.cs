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
    public SetComparisonResult Intersect(Curve curve, out IntersectionResultArray resultArray)
    {
        resultArray = null;
        XYZ p = start, r = end - start, q = curve.GetEndPoint(0), s = curve.GetEndPoint(1) - q;
        var n = r.CrossProduct(s);
        if (n.IsZeroLength()) return SetComparisonResult.Disjoint;
        var t = (q - p).CrossProduct(s).DotProduct(n) / n.DotProduct(n);
        var u = (q - p).CrossProduct(r).DotProduct(n) / n.DotProduct(n);
        XYZ a = p + r * t, b = q + s * u;
        bool inside(double x, bool bound) => !bound || x >= -1e-9 && x <= 1 + 1e-9;
        if (!a.IsAlmostEqualTo(b, 1e-6) || !inside(t, IsBound) || !inside(u, curve.IsBound)) return SetComparisonResult.Disjoint;
        resultArray = new IntersectionResultArray();
        resultArray.Append(new IntersectionResult(a, t * Length, 0));
        return SetComparisonResult.Overlap;
    }

    public override Curve CreateTransformed(Transform transform) => new Line(transform.OfPoint(start), transform.OfPoint(end), IsBound);
}
