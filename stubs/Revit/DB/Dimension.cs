// Stands in for Revit's API: Autodesk.Revit.DB.Dimension.
namespace Autodesk.Revit.DB;

public class Dimension : Element
{
    public FamilyParameter FamilyLabel { get; set; }
    public ReferenceArray References { get; set; } = new ReferenceArray();
}
