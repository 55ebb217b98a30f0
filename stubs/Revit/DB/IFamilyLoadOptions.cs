// Stands in for Revit's API: Autodesk.Revit.DB.IFamilyLoadOptions.
namespace Autodesk.Revit.DB;

public interface IFamilyLoadOptions { }
