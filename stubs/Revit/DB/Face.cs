// Stands in for Revit's API: Autodesk.Revit.DB.Face.
namespace Autodesk.Revit.DB;

public abstract class Face : GeometryObject
{
    public ElementId MaterialElementId { get; set; } = ElementId.InvalidElementId;
    public Mesh Mesh { get; set; } = new Mesh();
    public Mesh Triangulate() => Mesh;
}
