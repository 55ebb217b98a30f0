// Stands in for Revit's API: Autodesk.Revit.DB.Edge.
namespace Autodesk.Revit.DB;

public class Edge : GeometryObject
{
    public Edge(Curve curve) { Curve = curve; }
    Curve Curve { get; }
    public Curve AsCurve() => Curve;
}
