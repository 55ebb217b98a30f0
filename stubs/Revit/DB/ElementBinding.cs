// Stands in for Revit's API: Autodesk.Revit.DB.ElementBinding.
namespace Autodesk.Revit.DB;

public class ElementBinding : Binding
{
    public ElementBinding(CategorySet categories) { Categories = categories; }
    public CategorySet Categories { get; set; }
}
