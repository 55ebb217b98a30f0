// Stands in for Revit's API: Autodesk.Revit.DB.FilledRegion.
using System.Collections.Generic;

namespace Autodesk.Revit.DB;

public class FilledRegion : Element
{
    public IList<CurveLoop> Boundaries { get; private set; }
    public ElementId LineStyleId { get; private set; } = ElementId.InvalidElementId;
    public void SetLineStyleId(ElementId id) { Document.Changed(this, null); LineStyleId = id; }

    public static FilledRegion Create(Document document, ElementId typeId, ElementId viewId, IList<CurveLoop> boundaries)
    {
        document.RequireTransaction();
        return document.Add(new FilledRegion { TypeId = typeId, OwnerViewId = viewId, Boundaries = boundaries });
    }
}
