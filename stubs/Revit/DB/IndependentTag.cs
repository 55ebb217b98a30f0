// Stands in for Revit's API: Autodesk.Revit.DB.IndependentTag.
namespace Autodesk.Revit.DB;

public class IndependentTag : Element { }
