// Stands in for Revit's API: Autodesk.Revit.DB.Material.
namespace Autodesk.Revit.DB;

public class Material : Element
{
    public Color Color { get; set; } = new Color(127, 127, 127);

    public static ElementId Create(Document document, string name)
    {
        document.RequireTransaction();
        return document.Add(new Material { Name = name }).Id;
    }
}
