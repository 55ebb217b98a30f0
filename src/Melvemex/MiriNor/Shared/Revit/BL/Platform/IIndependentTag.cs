using Autodesk.Revit.DB;

namespace Melvemex.MiriNor.Shared.Revit.BL.Platform
{
    /// <summary>
    /// Places an independent tag in the way the running Revit version offers.
    /// </summary>
    public interface IIndependentTag
    {
        IndependentTag Create(Document document, ElementId ownerViewId, Reference reference, bool addLeader, TagMode tagMode, TagOrientation tagOrientation, XYZ point);
    }
}
