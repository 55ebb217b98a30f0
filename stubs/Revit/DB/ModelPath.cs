// Stands in for Revit's API: Autodesk.Revit.DB.ModelPath.
namespace Autodesk.Revit.DB;

public class ModelPath { }
