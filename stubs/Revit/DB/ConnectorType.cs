// Stands in for Revit's API: Autodesk.Revit.DB.ConnectorType.
namespace Autodesk.Revit.DB;

public enum ConnectorType
{
    Invalid = 0,
    End = 1,
    Curve = 2,
    Physical = 3,
    Logical = 4
}
