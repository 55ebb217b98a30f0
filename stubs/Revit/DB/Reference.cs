// Stands in for Revit's API: Autodesk.Revit.DB.Reference.
namespace Autodesk.Revit.DB;

public class Reference
{
    public Reference(Element element) { ElementId = element.Id; }
    public ElementId ElementId { get; }
    public XYZ GlobalPoint { get; set; }
}
