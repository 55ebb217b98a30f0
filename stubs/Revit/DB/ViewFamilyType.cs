// Stands in for Revit's API: Autodesk.Revit.DB.ViewFamilyType.
namespace Autodesk.Revit.DB;

public class ViewFamilyType : ElementType
{
    public ViewFamily ViewFamily { get; set; }
    public ElementId DefaultTemplateId { get; set; } = ElementId.InvalidElementId;
}
