// Stands in for Revit's API: Autodesk.Revit.DB.ModelPathUtils.
namespace Autodesk.Revit.DB;

public class ModelPathUtils { }
