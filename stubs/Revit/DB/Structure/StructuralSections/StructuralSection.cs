// Stands in for Revit's API: Autodesk.Revit.DB.Structure.StructuralSections.StructuralSection.
namespace Autodesk.Revit.DB.Structure.StructuralSections;

public class StructuralSection { }
