// Stands in for Revit's API: Autodesk.Revit.DB.GeometryInstance.
namespace Autodesk.Revit.DB;

public class GeometryInstance : GeometryObject
{
    public GeometryInstance(GeometryElement symbolGeometry, Transform transform) { SymbolGeometry = symbolGeometry; Transform = transform; }
    public GeometryElement SymbolGeometry { get; }
    public Transform Transform { get; }
    public GeometryElement GetSymbolGeometry() => SymbolGeometry;
}
