// Stands in for Revit's API: Autodesk.Revit.UI.PreviewControl.
namespace Autodesk.Revit.UI;

public class PreviewControl { }
