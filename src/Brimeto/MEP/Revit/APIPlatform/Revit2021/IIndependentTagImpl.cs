/*
 * Wraps a Revit IndependentTag behind a collection-based interface. The single tagged element,
 * element id and reference that this tag exposes are returned as collections holding at most one
 * item, and an empty collection means nothing was found. Leader elbow and leader end reads and
 * writes go directly to the tag's own properties.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

// ReSharper disable CheckNamespace
namespace Brimeto.MEP.Revit.APIPlatform.Revit2021
// ReSharper restore CheckNamespace
{
    public class IIndependentTagImpl : IIndependentTag
    {
        /// <summary>
        /// Builds a new list on each call, so a caller can change it without affecting the tag.
        /// </summary>
        public ICollection<Autodesk.Revit.DB.Element> GetTags(Autodesk.Revit.DB.IndependentTag tag)
        {
            var elementList = new List<Element>();
            var tmpElement = tag.GetTaggedLocalElement();
            // A null element yields an empty list rather than a list holding null.
            if (null != tmpElement)
                elementList.Add(tmpElement);
            return elementList;
        }

        public ISet<ElementId> GetTaggedLocalElementIds(Autodesk.Revit.DB.IndependentTag tag)
        {
            var elementIdList = new HashSet<ElementId>();

            var tmpElementId = tag.TaggedLocalElementId;
            // Both null and InvalidElementId count as no tagged element, so in either case the set
            // stays empty.
            if (null != tmpElementId && tmpElementId != ElementId.InvalidElementId)
                elementIdList.Add(tmpElementId);

            return elementIdList;
        }

        public IList<Reference> GetTaggedReferences(Autodesk.Revit.DB.IndependentTag tag)
        {
            var referenceList = new List<Reference>();
            var tmpReference = tag.GetTaggedReference();
            if (null != tmpReference)
                referenceList.Add(tmpReference);

            return referenceList;
        }

        public void SetTaggedReferences(Autodesk.Revit.DB.IndependentTag tag, List<Reference> referenceList)
        {
        }

        public XYZ GetLeaderElbow(Autodesk.Revit.DB.IndependentTag tag, Reference reference)
        {
            return tag.LeaderElbow;
        }

        public void SetLeaderElbow(Autodesk.Revit.DB.IndependentTag tag, Reference reference, XYZ p)
        {
            tag.LeaderElbow = p;
        }

        public XYZ GetLeaderEnd(Autodesk.Revit.DB.IndependentTag tag, Reference reference)
        {
            return tag.LeaderEnd;
        }

        public void SetLeaderEnd(Autodesk.Revit.DB.IndependentTag tag, Reference reference, XYZ p)
        {
            tag.LeaderEnd = p;
        }
    }
}
