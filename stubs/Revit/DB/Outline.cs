// Stands in for Revit's API: Autodesk.Revit.DB.Outline.
namespace Autodesk.Revit.DB;

public class Outline { }
