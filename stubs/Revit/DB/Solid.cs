// Stands in for Revit's API: Autodesk.Revit.DB.Solid.
namespace Autodesk.Revit.DB;

public class Solid : GeometryObject
{
    public FaceArray Faces { get; } = new FaceArray();
    public EdgeArray Edges { get; } = new EdgeArray();
    public double Volume { get; set; }
}
