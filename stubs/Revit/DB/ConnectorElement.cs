// Stands in for Revit's API: Autodesk.Revit.DB.ConnectorElement.
namespace Autodesk.Revit.DB;

public class ConnectorElement : Element { }
