// Stands in for Revit's API: Autodesk.Revit.DB.FillPattern.
namespace Autodesk.Revit.DB;

public class FillPattern
{
    public string Name { get; set; } = "";
    public bool IsSolidFill { get; set; }
}
