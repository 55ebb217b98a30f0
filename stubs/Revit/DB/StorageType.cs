// Stands in for Revit's API: Autodesk.Revit.DB.StorageType.
namespace Autodesk.Revit.DB;

public enum StorageType { None, Integer, Double, String, ElementId }
