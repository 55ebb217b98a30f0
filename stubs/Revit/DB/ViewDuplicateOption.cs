// Stands in for Revit's API: Autodesk.Revit.DB.ViewDuplicateOption.
namespace Autodesk.Revit.DB;

public enum ViewDuplicateOption { Duplicate = 0, AsDependent = 1 }
