// Stands in for Revit's API: Autodesk.Revit.DB.ConnectorManager.
namespace Autodesk.Revit.DB;

public class ConnectorManager { }
