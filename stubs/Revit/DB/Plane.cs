// Stands in for Revit's API: Autodesk.Revit.DB.Plane.
namespace Autodesk.Revit.DB;

public class Plane : GeometryObject
{
    Plane(XYZ normal, XYZ origin) { Normal = normal.Normalize(); Origin = origin; }
    public XYZ Normal { get; }
    public XYZ Origin { get; }
    public static Plane CreateByNormalAndOrigin(XYZ normal, XYZ origin) => new Plane(normal, origin);
}
