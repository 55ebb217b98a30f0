// Stands in for Revit's API: Autodesk.Revit.DB.ReferenceArray.
namespace Autodesk.Revit.DB;

public class ReferenceArray { }
