// Stands in for Revit's API: Autodesk.Revit.DB.CategoryType.
namespace Autodesk.Revit.DB;

public enum CategoryType { Invalid = 0, Model = 1, Annotation = 2, Internal = 3, AnalyticalModel = 4 }
