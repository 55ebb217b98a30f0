// Stands in for Revit's API: Autodesk.Revit.DB.ConnectorType.
namespace Autodesk.Revit.DB;

public enum ConnectorType
{
    End = 1,
    Curve = 2
}
