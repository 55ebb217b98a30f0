// Stands in for Revit's API: Autodesk.Revit.DB.Connector.
namespace Autodesk.Revit.DB;

public class Connector { }
