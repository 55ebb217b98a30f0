/*
 * Reuses or creates a void square extrusion that acts as a cut. GetOrCreateFamily first looks for
 * an extrusion near the pick point whose visibility matches the verifiable flag and whose
 * flattened diagonal matches the requested size. Only if none is found does CreateCutFamily build
 * a new one inside its own transaction. Both paths derive the geometry from the same size in
 * millimetres and the same view, so an extrusion built here can be matched again later.
 */
using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Interface.Platform;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.MiriNor.Shared.Revit.BL.Platform;
using System;
using System.Linq;

namespace Melvemex.MiriNor.EL.Revit.BL.Shared.Families
{
    public class ExtrusionFamilyCreator
    {
        private Document _document;
        private Document Document
        {
            get
            {
                return _document;
            }
            set
            {
                _document = value;
            }
        }

        public ExtrusionFamilyCreator(Document document)
        {
            ContractCheck.Parameter.IsNotNull(document);

            Document = document;
        }

        /// <summary>
        /// size is in millimetres and is used as the half-width. For example, 100 mm becomes about
        /// 0.328 ft, giving a square from -0.328 to 0.328 (side 0.656 ft) extruded 0.328 ft deep.
        /// </summary>
        public Extrusion CreateCutFamily(double size, bool verifiable)
        {
            Extrusion result = null;

            TransactionHelper.Do(Document, Melvemex.MiriNor.Shared.Revit.BL.General.NewTransaction.Always, delegate ()
            {
                double extrusionSize = Melvemex.MiriNor.Shared.Revit.BL.Platform.Math.MMToFeet(size);

                CurveArrArray curveArrArray = new CurveArrArray();
                CurveArray curveArray = new CurveArray();

                // Each line ends where the next one starts, so the four lines form the closed
                // profile loop that NewExtrusion needs.
                curveArray.Append(Line.CreateBound(new XYZ(-extrusionSize, -extrusionSize, 0), new XYZ(-extrusionSize, extrusionSize, 0)));
                curveArray.Append(Line.CreateBound(new XYZ(-extrusionSize, extrusionSize, 0), new XYZ(extrusionSize, extrusionSize, 0)));
                curveArray.Append(Line.CreateBound(new XYZ(extrusionSize, extrusionSize, 0), new XYZ(extrusionSize, -extrusionSize, 0)));
                curveArray.Append(Line.CreateBound(new XYZ(extrusionSize, -extrusionSize, 0), new XYZ(-extrusionSize, -extrusionSize, 0)));

                curveArrArray.Append(curveArray);

                // The profile lies in a horizontal plane through the origin of the sketch plane of
                // the view that is also used for matching in FindExistingCutFamily.
                Plane geomPlane = Plane.CreateByNormalAndOrigin(XYZ.BasisZ, ViewHelper.GetView(Document, LocalizerKeys.PickReferenceLocation).SketchPlane.GetPlane().Origin);

                var sketchPlane = SketchPlane.Create(Document, geomPlane);

                // Passing false for isSolid makes the extrusion a void form rather than solid
                // geometry.
                result = Document.FamilyCreate.NewExtrusion(false, curveArrArray, sketchPlane, extrusionSize);

                // NewTransaction.Never is passed because this call already runs inside the
                // delegate given to TransactionHelper.Do.
                VerifiableHandler.SetVerifiable(result, verifiable, Melvemex.MiriNor.Shared.Revit.BL.General.NewTransaction.Never);
            });

            return result;
        }

        /// <summary>
        /// Item2 is true only when no matching extrusion was found and a new one was created.
        /// </summary>
        public System.Tuple<Extrusion, bool> GetOrCreateFamily(XYZ pickPoint, bool verifiable, double size)
        {
            var created = false;

            var extrusion = FindExistingCutFamily(pickPoint, verifiable, size);
            if (extrusion == null)
            {
                created = true;

                extrusion = CreateCutFamily(size, verifiable);
            }

            return new System.Tuple<Extrusion, bool>(extrusion, created);
        }

        /// <summary>
        /// Reuses an extrusion near the pick point whose visibility matches verifiable and whose
        /// flattened bounding-box diagonal nearly equals that of the square CreateCutFamily builds.
        /// </summary>
        private Extrusion FindExistingCutFamily(XYZ pickPoint, bool verifiable, double size)
        {
            // 0.003 is passed as the search distance around the pick point; the first extrusion
            // that passes both filters is returned, or null if none does.
            return Document
                .GetAllElementsAroundPoint(pickPoint, 0.003)
                .OfType<Extrusion>()
                .Where(item => item.Visible == verifiable)
                .FirstOrDefault(item =>
                    {
                        // The box is flattened to XY so that extrusion depth does not affect the
                        // diagonal. For size 100, the expected diagonal is about 0.328 × 2 × 1.414
                        // ≈ 0.928 ft.
                        var boundingBox = BoundingBoxHelper.FlattenToXY(item.get_BoundingBox(ViewHelper.GetView(Document, LocalizerKeys.PickReferenceLocation)));
                        // size is converted to feet as in CreateCutFamily; the square's side is twice
                        // the half-width, so its diagonal is 2 * sqrt(2) times the half-width.
                        return boundingBox.Min.DistanceTo(boundingBox.Max).NearlyEquals(Melvemex.MiriNor.Shared.Revit.BL.Platform.Math.MMToFeet(size) * 2.0 * System.Math.Sqrt(2.0));
                    });
        }
    }
}
