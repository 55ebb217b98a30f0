/*
 * Holds the model-space geometry of an annotation family as loose curves plus one curve list per
 * filled region. CreateTransformedCopy builds a new instance with every curve moved by a Revit
 * Transform. GetAllCurves flattens both kinds of curves into one list.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    /// Kapselt die Elemente die eine AnnotationsFamilie haben kann im Modelspace
    /// </summary>
    public class AnnotationModelSpaceElements
    {
        private List<Curve> _lstCurves = new List<Curve>();
        /// <summary>
        /// Each inner list holds the curves of one filled region; an inner list may be null and is
        /// then skipped.
        /// </summary>
        private List<List<Curve>> _lstFilledRegionsCurves = new List<List<Curve>>();

        public List<Curve> LstCurves { get => _lstCurves; set => _lstCurves = value; }
        public List<List<Curve>> LstFilledRegionsCurves { get => _lstFilledRegionsCurves; set => _lstFilledRegionsCurves = value; }

        /// <summary>
        /// Gibt die Annotations Symbole zurück mit Anwendung der Transformationsmatrix
        /// </summary>
        public AnnotationModelSpaceElements CreateTransformedCopy(Transform transform)
        {
            List<Curve> lstCurves = CreateTransformedCopy(transform, LstCurves);
            // Null inner lists are dropped, so the copy can have fewer regions than the source; a
            // null outer list stays null through the null-conditional.
            List<List<Curve>> lstFilledRegionsCurves = LstFilledRegionsCurves?.FindAll(item => item != null)
                .Select(item => CreateTransformedCopy(transform, item))
                .ToList();

            return new AnnotationModelSpaceElements()
            {
                LstCurves = lstCurves,
                LstFilledRegionsCurves = lstFilledRegionsCurves
            };
        }

        private List<Curve> CreateTransformedCopy(Transform transform, List<Curve> lstCurves)
        {
            // A null list maps to null, not to an empty list.
            if (lstCurves == null)
            {
                return null;
            }

            // Curve.CreateTransformed yields new curves, so the source lists are not modified.
            return lstCurves.Select(item => item.CreateTransformed(transform)).ToList();
        }

        /// <summary>
        /// Gibt alle curves im Modelspace zurück als eine Liste
        /// </summary>
        public List<Curve> GetAllCurves()
        {
            // The result is never null. Loose curves come first, then each region's curves in
            // order; for example, 2 loose curves and regions of 3, null and 1 curves give 6
            // curves.
            List<Curve> curves = new List<Curve>();
            if (LstCurves != null)
            {
                curves.AddRange(LstCurves);
            }

            if (LstFilledRegionsCurves != null)
            {
                foreach (List<Curve> lstCurves in LstFilledRegionsCurves)
                {
                    if (lstCurves != null)
                    {
                        curves.AddRange(lstCurves);
                    }
                }
            }

            return curves;
        }
    }
}
