// Stands in for Revit's API: Autodesk.Revit.DB.ModelUpdatesStatus.
namespace Autodesk.Revit.DB;

public enum ModelUpdatesStatus { CurrentWithCentral = 0, DeletedInCentral = 2, UpdatedInCentral = 3 }
