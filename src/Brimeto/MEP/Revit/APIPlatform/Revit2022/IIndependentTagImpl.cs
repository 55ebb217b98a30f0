using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Brimeto.MEP.Revit.APIPlatform.Revit2022
{
    /// <summary>
    /// Exposes a tag's tagged elements, references and leader geometry through the add-in's
    /// interface.
    /// </summary>
    public class IIndependentTagImpl : IIndependentTag
    {
        /// <summary>
        /// Custom method
        /// </summary>
        /// <param name="tag">Inherited</param>
        public ICollection<Autodesk.Revit.DB.Element> GetTaggedLocalElements(Autodesk.Revit.DB.IndependentTag tag)
        {
            // A new list is always returned, so callers get an empty collection instead of null
            // when the API returns none.
            List<Element> result = new List<Element>();
            ICollection<Element> apiRes = tag.GetTaggedLocalElements();
            if (apiRes != null)
            {
                result.AddRange(apiRes);
            }
            return result;
        }

        /// <summary>
        /// Custom method
        /// </summary>
        /// <param name="tag">Inherited</param>
        public ISet<Autodesk.Revit.DB.ElementId> GetTaggedLocalElementIds(Autodesk.Revit.DB.IndependentTag tag)
        {
            // Returned as the API gives it, with none of the null guard used for elements above.
            return tag.GetTaggedLocalElementIds();
        }

        /// <summary>
        /// Custom method
        /// </summary>
        /// <param name="tag">Inherited</param>
        public IList<Autodesk.Revit.DB.Reference> GetTaggedReferences(Autodesk.Revit.DB.IndependentTag tag)
        {
            // The leader methods below take one of these references to say which leader they read
            // or change.
            return tag.GetTaggedReferences();
        }

        /// <summary>
        /// Custom method
        /// </summary>
        /// <param name="tag">Inherited</param>
        /// <param name="references">Inherited</param>
        public void AddReferences(Autodesk.Revit.DB.IndependentTag tag, List<Autodesk.Revit.DB.Reference> references)
        {
            // Changes the tag, so it needs an open transaction on its document.
            tag.AddReferences(references);
        }

        /// <summary>
        /// Custom method
        /// </summary>
        /// <param name="tag">Inherited</param>
        /// <param name="reference">Inherited</param>
        public XYZ GetLeaderElbow(Autodesk.Revit.DB.IndependentTag tag, Autodesk.Revit.DB.Reference reference)
        {
            // The elbow and end are read and set per reference, so the reference must be one this
            // tag already holds.
            return tag.GetLeaderElbow(reference);
        }

        /// <summary>
        /// Custom method
        /// </summary>
        /// <param name="tag">Inherited</param>
        /// <param name="reference">Inherited</param>
        /// <param name="point">Inherited</param>
        public void SetLeaderElbow(Autodesk.Revit.DB.IndependentTag tag, Autodesk.Revit.DB.Reference reference, Autodesk.Revit.DB.XYZ point)
        {
            // Changes the model; the caller must have an open transaction.
            tag.SetLeaderElbow(reference, point);
        }

        /// <summary>
        /// Custom method
        /// </summary>
        /// <param name="tag">Inherited</param>
        /// <param name="reference">Inherited</param>
        public Autodesk.Revit.DB.XYZ GetLeaderEnd(Autodesk.Revit.DB.IndependentTag tag, Autodesk.Revit.DB.Reference reference)
        {
            return tag.GetLeaderEnd(reference);
        }

        /// <summary>
        /// Custom method
        /// </summary>
        /// <param name="tag">Inherited</param>
        /// <param name="reference">Inherited</param>
        /// <param name="point">Inherited</param>
        public void SetLeaderEnd(Autodesk.Revit.DB.IndependentTag tag, Autodesk.Revit.DB.Reference reference, Autodesk.Revit.DB.XYZ point)
        {
            tag.SetLeaderEnd(reference, point);
        }

        public IIndependentTagImpl()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }
    }
}
