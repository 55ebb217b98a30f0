// Stands in for Revit's API: Autodesk.Revit.DB.ViewFamily.
namespace Autodesk.Revit.DB;

public enum ViewFamily { ThreeDimensional = 102, FloorPlan = 109 }
