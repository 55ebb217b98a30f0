// Stands in for Revit's API: Autodesk.Revit.DB.Plumbing.PipeSystemType.
namespace Autodesk.Revit.DB.Plumbing;

public enum PipeSystemType { UndefinedSystemType = 0 }
