// Stands in for Revit's API: Autodesk.Revit.DB.LocationCurve.
namespace Autodesk.Revit.DB;

public class LocationCurve : Location
{
    public LocationCurve(Curve curve) { Curve = curve; }
    public Curve Curve { get; set; }
    public override bool Move(XYZ translation) { Curve = Curve.CreateTransformed(Transform.CreateTranslation(translation)); return true; }
    public override bool Rotate(Line axis, double angle) { Curve = Curve.CreateTransformed(Transform.CreateRotationAtPoint(axis.Direction, angle, axis.Origin)); return true; }
}
