// Stands in for Revit's API: Autodesk.Revit.DB.Instance.
namespace Autodesk.Revit.DB;

public abstract class Instance : Element
{
    public abstract Transform GetTransform();
}
