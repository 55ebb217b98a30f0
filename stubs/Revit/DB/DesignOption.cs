// Stands in for Revit's API: Autodesk.Revit.DB.DesignOption.
namespace Autodesk.Revit.DB;

public class DesignOption : Element
{
    public bool IsPrimary { get; set; }
}
