// Stands in for Revit's API: Autodesk.Revit.DB.Curve.
namespace Autodesk.Revit.DB;

public abstract class Curve : GeometryObject
{
    public bool IsBound { get; protected set; } = true;
    public virtual bool IsClosed => false;
    public abstract double Length { get; }
    public abstract XYZ GetEndPoint(int index);
    public abstract Curve CreateTransformed(Transform transform);
    public virtual double GetEndParameter(int index) => index == 0 ? 0 : Length;
    public virtual XYZ Evaluate(double parameter, bool normalized) =>
        GetEndPoint(0) + (GetEndPoint(1) - GetEndPoint(0)) * (normalized ? parameter : parameter / Length);
    public Curve Clone() => CreateTransformed(Transform.Identity);

    public IntersectionResult Project(XYZ point)
    {
        XYZ a = GetEndPoint(0), b = GetEndPoint(1), d = b - a;
        var t = d.IsZeroLength() ? 0 : d.DotProduct(point - a) / d.DotProduct(d);
        if (IsBound) t = System.Math.Max(0, System.Math.Min(1, t));
        var nearest = a + d * t;
        return new IntersectionResult(nearest, t, nearest.DistanceTo(point));
    }
}
