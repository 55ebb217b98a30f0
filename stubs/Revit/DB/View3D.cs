// Stands in for Revit's API: Autodesk.Revit.DB.View3D.
namespace Autodesk.Revit.DB;

public class View3D : View { }
