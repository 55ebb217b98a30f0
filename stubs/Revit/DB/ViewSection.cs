// Stands in for Revit's API: Autodesk.Revit.DB.ViewSection.
namespace Autodesk.Revit.DB;

public class ViewSection : View { }
