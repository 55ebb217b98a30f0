// Stands in for Revit's API: Autodesk.Revit.DB.Mechanical.Space.
namespace Autodesk.Revit.DB.Mechanical;

public class Space : Element
{
    public string Number { get; set; } = "";
}
