// Stands in for Revit's API: Autodesk.Revit.DB.BoundingBoxIntersectsFilter.
namespace Autodesk.Revit.DB;

public class BoundingBoxIntersectsFilter : ElementFilter
{
    readonly Outline outline;
    public BoundingBoxIntersectsFilter(Outline outline) : this(outline, false) { }
    public BoundingBoxIntersectsFilter(Outline outline, bool inverted) { this.outline = outline; Inverted = inverted; }
    protected override bool Passes(Element element) =>
        element.BoundingBox is BoundingBoxXYZ box && outline.Intersects(new Outline(box.Transform.OfPoint(box.Min), box.Transform.OfPoint(box.Max)), 0);
}
