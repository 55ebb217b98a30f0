// Stands in for Revit's API: Autodesk.Revit.DB.MEPModel.
namespace Autodesk.Revit.DB;

public class MEPModel { }
