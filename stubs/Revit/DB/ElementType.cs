// Stands in for Revit's API: Autodesk.Revit.DB.ElementType.
namespace Autodesk.Revit.DB;

public class ElementType : Element
{
    public virtual string FamilyName { get; set; } = "";

    public virtual ElementType Duplicate(string name)
    {
        Document.RequireTransaction();
        var copy = (ElementType)MemberwiseClone();
        copy.Name = name;
        copy.CopyFrom(this);
        return Document.Add(copy);
    }
}
