// Stands in for Revit's API: Autodesk.Revit.DB.IndependentTag.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB;

public class IndependentTag : Element
{
    readonly List<Reference> references = new List<Reference>();

    public TagMode TagMode { get; set; }
    public XYZ TagHeadPosition { get; set; } = XYZ.Zero;
    public TagOrientation TagOrientation { get; set; }
    public bool HasLeader { get; set; }
    public XYZ LeaderElbow { get; set; } = XYZ.Zero;
    public XYZ LeaderEnd { get; set; } = XYZ.Zero;
    public bool IsMaterialTag => TagMode == TagMode.TM_ADDBY_MATERIAL;
    public bool IsMulticategoryTag => TagMode == TagMode.TM_ADDBY_MULTICATEGORY;
    public ElementId TaggedLocalElementId => references.FirstOrDefault()?.ElementId ?? ElementId.InvalidElementId;

    public static IndependentTag Create(Document document, ElementId ownerViewId, Reference reference, bool addLeader, TagMode tagMode, TagOrientation orientation, XYZ point)
    {
        document.RequireTransaction();
        var tag = new IndependentTag { OwnerViewId = ownerViewId, HasLeader = addLeader, TagMode = tagMode, TagOrientation = orientation, TagHeadPosition = point };
        tag.references.Add(reference);
        return document.Add(tag);
    }

    public static IndependentTag Create(Document document, ElementId symbolId, ElementId ownerViewId, Reference reference, bool addLeader, TagOrientation orientation, XYZ point)
    {
        var tag = Create(document, ownerViewId, reference, addLeader, TagMode.TM_ADDBY_CATEGORY, orientation, point);
        tag.TypeId = symbolId;
        return tag;
    }

    public Reference GetTaggedReference() => references.FirstOrDefault();
    public IList<Reference> GetTaggedReferences() => references.ToList();
    public Element GetTaggedLocalElement() => Document.GetElement(TaggedLocalElementId);
    public ISet<ElementId> GetTaggedLocalElementIds() => new HashSet<ElementId>(references.Select(r => r.ElementId));
    public ISet<Element> GetTaggedLocalElements() => new HashSet<Element>(references.Select(r => Document.GetElement(r.ElementId)).Where(e => e != null));
    public void AddReferences(IList<Reference> newReferences) { Document.Changed(this, null); references.AddRange(newReferences); }
    public XYZ GetLeaderElbow(Reference reference) => LeaderElbow;
    public void SetLeaderElbow(Reference reference, XYZ point) => LeaderElbow = point;
    public XYZ GetLeaderEnd(Reference reference) => LeaderEnd;
    public void SetLeaderEnd(Reference reference, XYZ point) => LeaderEnd = point;
}
