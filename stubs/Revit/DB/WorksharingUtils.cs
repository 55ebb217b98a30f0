// Stands in for Revit's API: Autodesk.Revit.DB.WorksharingUtils.
namespace Autodesk.Revit.DB;

public class WorksharingUtils { }
