// Stands in for Revit's API: Autodesk.Revit.Attributes.RegenerationOption.
namespace Autodesk.Revit.Attributes;

public enum RegenerationOption { Manual = 1 }
