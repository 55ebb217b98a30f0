// Stands in for Revit's API: Autodesk.Revit.DB.ViewSchedule.
namespace Autodesk.Revit.DB;

public class ViewSchedule : View { }
