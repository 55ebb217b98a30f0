// Stands in for Revit's API: Autodesk.Revit.DB.Material.
namespace Autodesk.Revit.DB;

public class Material : Element { }
