// Stands in for Revit's API: Autodesk.Revit.DB.ProjectInfo.
namespace Autodesk.Revit.DB;

public class ProjectInfo : Element
{
    public string Number { get; set; } = "";
    public string Address { get; set; } = "";
}
