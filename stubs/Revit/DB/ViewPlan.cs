// Stands in for Revit's API: Autodesk.Revit.DB.ViewPlan.
namespace Autodesk.Revit.DB;

public class ViewPlan : View { }
