// Stands in for Revit's API: Autodesk.Revit.DB.LocationPoint.
namespace Autodesk.Revit.DB;

public class LocationPoint : Location
{
    public LocationPoint(XYZ point) { Point = point; }
    public XYZ Point { get; set; }
    public double Rotation { get; set; }

    public override bool Move(XYZ translation) { Point = Point.Add(translation); return true; }

    public override bool Rotate(Line axis, double angle)
    {
        Point = Transform.CreateRotationAtPoint(axis.Direction, angle, axis.Origin).OfPoint(Point);
        if (axis.Direction.IsAlmostEqualTo(XYZ.BasisZ)) Rotation += angle;
        else if (axis.Direction.IsAlmostEqualTo(XYZ.BasisZ.Negate())) Rotation -= angle;
        return true;
    }
}
