// Stands in for Revit's API: Autodesk.Revit.DB.ReferenceType.
namespace Autodesk.Revit.DB;

public enum ReferenceType { REFERENCE_TYPE_NONE = 0 }
