// Stands in for Revit's API: Autodesk.Revit.DB.BasePoint.
namespace Autodesk.Revit.DB;

public class BasePoint : Element { }
