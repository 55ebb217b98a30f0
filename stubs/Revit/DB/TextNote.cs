// Stands in for Revit's API: Autodesk.Revit.DB.TextNote.
namespace Autodesk.Revit.DB;

public class TextNote : Element
{
    public string Text { get; set; } = "";
    public XYZ Coord { get; set; } = XYZ.Zero;
    public double Width { get; set; }

    public static TextNote Create(Document document, ElementId viewId, XYZ position, string text, ElementId typeId)
    {
        document.RequireTransaction();
        return document.Add(new TextNote { OwnerViewId = viewId, Coord = position, Text = text, TypeId = typeId });
    }
}
