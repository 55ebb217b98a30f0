// Stands in for Revit's API: Autodesk.Revit.DB.DuplicateTypeNamesHandlerArgs.
namespace Autodesk.Revit.DB;

public class DuplicateTypeNamesHandlerArgs { }
