// Stands in for Revit's API: Autodesk.Revit.UI.ExternalEvent.
namespace Autodesk.Revit.UI;

public class ExternalEvent { }
