// Stands in for Revit's API: Autodesk.Revit.DB.MEPConnectorInfo.
namespace Autodesk.Revit.DB;

public abstract class MEPConnectorInfo
{
    public bool IsPrimary { get; set; }
}
