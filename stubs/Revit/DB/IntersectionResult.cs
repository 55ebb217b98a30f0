// Stands in for Revit's API: Autodesk.Revit.DB.IntersectionResult.
namespace Autodesk.Revit.DB;

public class IntersectionResult
{
    public IntersectionResult(XYZ point, double parameter, double distance) { XYZPoint = point; Parameter = parameter; Distance = distance; }
    public XYZ XYZPoint { get; }
    public double Parameter { get; }
    public double Distance { get; }
}
