// Stands in for Revit's API: Autodesk.Revit.DB.CustomExporter.
namespace Autodesk.Revit.DB;

public class CustomExporter { }
