// Stands in for Revit's API: Autodesk.Revit.DB.View.
namespace Autodesk.Revit.DB;

public class View : Element { }
