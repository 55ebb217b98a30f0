/*
 * Adapts a tag that holds one tagged element and one leader to a collection-shaped interface. Each
 * collection holds zero or one item. The leader getters and setters ignore the Reference argument
 * and act on the tag's single leader, and AddReferences leaves the tag unchanged.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using Brimeto.MEP.Adwienus.ApplicationLayer.Adapters;

namespace Brimeto.MEP.Revit.APIPlatform.Revit2020
{
    /// <inheritdoc />
    public class IIndependentTagImpl : IIndependentTag
    {
        /// <inheritdoc />
        public ICollection<Element> GetTaggedLocalElements(IndependentTag ind)
        {
            // A new list is built on each call, so a caller can change it without touching the
            // tag.
            var retVal = new List<Element>();
            var elem = ind.GetTaggedLocalElement();
            // With no local element the result is an empty list, not null.
            if (null != elem)
            {
                retVal.Add(elem);
            }
            return retVal;
        }

        /// <inheritdoc />
        public ISet<ElementId> GetTaggedLocalElementIds(IndependentTag ind)
        {
            // The set holds at most this one id.
            var retVal = new HashSet<ElementId>();
            var elemId = ind.TaggedLocalElementId;
            // Both null and InvalidElementId count as no tagged element and give an empty set.
            if (null != elemId && elemId != ElementId.InvalidElementId)
            {
                retVal.Add(elemId);
            }
            return retVal;
        }

        /// <inheritdoc />
        public IList<Reference> GetTaggedReferences(IndependentTag ind)
        {
            // Same shape as above: one reference, or an empty list when the tag returns null.
            var retVal = new List<Reference>();
            var r = ind.GetTaggedReference();
            if (null != r)
            {
                retVal.Add(r);
            }
            return retVal;
        }

        /// <inheritdoc />
        public void AddReferences(IndependentTag ind, List<Reference> taggedReferences)
        {
            // Do Nothing
        }

        /// <inheritdoc />
        public XYZ GetLeaderElbow(IndependentTag ind, Reference taggedReference)
        {
            // Whatever reference is passed, the tag's own LeaderElbow is returned.
            return ind.LeaderElbow;
        }

        /// <inheritdoc />
        public void SetLeaderElbow(IndependentTag ind, Reference taggedReference, XYZ elbow)
        {
            // The reference is ignored, so the one leader elbow of the tag is overwritten.
            ind.LeaderElbow = elbow;
        }

        /// <inheritdoc />
        public XYZ GetLeaderEnd(IndependentTag ind, Reference taggedReference)
        {
            // The reference is ignored and the tag's single LeaderEnd is returned.
            return ind.LeaderEnd;
        }

        /// <inheritdoc />
        public void SetLeaderEnd(IndependentTag ind, Reference taggedReference, XYZ end)
        {
            // The reference is ignored, so setting the end for any reference moves the one leader
            // end.
            ind.LeaderEnd = end;
        }
    }
}
