// Stands in for Revit's API: Autodesk.Revit.Creation.FamilyItemFactory.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.Creation;

public class FamilyItemFactory : ItemFactoryBase
{
    public FamilyItemFactory(DB.Document document) : base(document) { }

    public Extrusion NewExtrusion(bool isSolid, CurveArrArray profile, SketchPlane sketchPlane, double end)
    {
        Owner.RequireTransaction();
        return Owner.Add(new Extrusion { IsSolid = isSolid, Sketch = profile, SketchPlane = sketchPlane, EndOffset = end });
    }
}
