// Stands in for Revit's API: Autodesk.Revit.DB.FilterableValueProvider.
namespace Autodesk.Revit.DB;

public abstract class FilterableValueProvider { }
