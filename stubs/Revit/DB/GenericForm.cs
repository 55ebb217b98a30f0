// Stands in for Revit's API: Autodesk.Revit.DB.GenericForm.
namespace Autodesk.Revit.DB;

public class GenericForm : Element
{
    public bool Visible { get; set; } = true;
}
