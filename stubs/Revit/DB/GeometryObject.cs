// Stands in for Revit's API: Autodesk.Revit.DB.GeometryObject.
namespace Autodesk.Revit.DB;

public abstract class GeometryObject
{
    public ElementId GraphicsStyleId { get; set; } = ElementId.InvalidElementId;
}
