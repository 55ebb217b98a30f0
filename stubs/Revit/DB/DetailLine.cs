// Stands in for Revit's API: Autodesk.Revit.DB.DetailLine.
namespace Autodesk.Revit.DB;

public class DetailLine : DetailCurve { }
