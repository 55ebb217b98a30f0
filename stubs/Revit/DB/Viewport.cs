// Stands in for Revit's API: Autodesk.Revit.DB.Viewport.
namespace Autodesk.Revit.DB;

public class Viewport : Element
{
    public ElementId ViewId { get; set; } = ElementId.InvalidElementId;
}
