// Stands in for Revit's API: Autodesk.Revit.DB.ExtensibleStorage.AccessLevel.
namespace Autodesk.Revit.DB.ExtensibleStorage;

public enum AccessLevel { Public = 1 }
