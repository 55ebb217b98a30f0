// Stands in for Revit's API: Autodesk.Revit.DB.ElementType.
namespace Autodesk.Revit.DB;

public class ElementType : Element
{
    public virtual string FamilyName { get; set; } = "";

    public virtual ElementType Duplicate(string name)
    {
        Document.RequireTransaction();
        var copy = (ElementType)Clone();
        copy.Name = name;
        return Document.Add(copy);
    }
}
