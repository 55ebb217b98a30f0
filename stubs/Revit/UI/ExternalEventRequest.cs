// Stands in for Revit's API: Autodesk.Revit.UI.ExternalEventRequest.
namespace Autodesk.Revit.UI;

public enum ExternalEventRequest { Accepted = 0, Denied = 2 }
