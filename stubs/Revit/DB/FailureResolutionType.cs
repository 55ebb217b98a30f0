// Stands in for Revit's API: Autodesk.Revit.DB.FailureResolutionType.
namespace Autodesk.Revit.DB;

public enum FailureResolutionType { Invalid = -1, Default = 0, DeleteElements = 5 }
