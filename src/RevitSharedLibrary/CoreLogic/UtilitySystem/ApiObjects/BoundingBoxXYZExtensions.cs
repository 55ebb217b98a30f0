/*
 * Geometry helpers for BoundingBoxXYZ that respect its Transform. IsPointInside maps a point into
 * the box's local frame, GetCorners maps the eight local corners out to model space, and ToOutline
 * reduces those corners to an axis-aligned Outline. Add grows one box's Min and Max to cover
 * another's, per axis and per enabled bound.
 */
namespace RevitSharedLibrary.CoreLogic.UtilitySystem.ApiObjects
{
	using Autodesk.Revit.DB;
	using System.Collections.Generic;
	using System.Linq;

	public static class BoundingBoxXYZExtensions
    {
        public static bool IsPointInside(this BoundingBoxXYZ boundingBox, XYZ point)
        {
            // Min and Max are local coordinates, so the point is brought into that frame by the
            // inverse transform; the comparisons are inclusive, so points on a face count as
            // inside.
            XYZ localPoint = boundingBox.Transform.Inverse.OfPoint(point);
            if (localPoint.X >= boundingBox.Min.X && localPoint.X <= boundingBox.Max.X &&
                    localPoint.Y >= boundingBox.Min.Y && localPoint.Y <= boundingBox.Max.Y &&
                    localPoint.Z >= boundingBox.Min.Z && localPoint.Z <= boundingBox.Max.Z)
            {
                return true;
            }
            return false;
        }
        public static Outline ToOutline(this BoundingBoxXYZ boundingBox)
        {
            // A rotated box yields the axis-aligned box around its transformed corners. For
            // example, local Min (0,0,0) and Max (2,1,0) rotated 90° about Z give an Outline from
            // (-1,0,0) to (0,2,0).
            List<XYZ> corners = boundingBox.GetCorners();
            double minX = corners.Min((pnt) => pnt.X);
            double minY = corners.Min((pnt) => pnt.Y);
            double minZ = corners.Min((pnt) => pnt.Z);
            double maxX = corners.Max((pnt) => pnt.X);
            double maxY = corners.Max((pnt) => pnt.Y);
            double maxZ = corners.Max((pnt) => pnt.Z);
            XYZ minPoint = new XYZ(minX, minY, minZ);
            XYZ maxPoint = new XYZ(maxX, maxY, maxZ);
            return new Outline(minPoint, maxPoint);
        }
        public static List<XYZ> GetCorners(this BoundingBoxXYZ box)
        {
            return new List<XYZ> {

                box.Transform.OfPoint(box.Min),
                box.Transform.OfPoint(new XYZ(box.Min.X, box.Min.Y, box.Max.Z)),
                box.Transform.OfPoint(new XYZ(box.Min.X, box.Max.Y, box.Max.Z)),
                box.Transform.OfPoint(new XYZ(box.Min.X, box.Max.Y, box.Min.Z)),
                box.Transform.OfPoint(new XYZ(box.Max.X, box.Min.Y, box.Min.Z)),
                box.Transform.OfPoint(new XYZ(box.Max.X, box.Min.Y, box.Max.Z)),
                box.Transform.OfPoint(box.Max),
                box.Transform.OfPoint(new XYZ(box.Max.X, box.Max.Y, box.Min.Z)),
            };
        }
        public static void Add(this BoundingBoxXYZ boundingBox, BoundingBoxXYZ boundingBoxToAdd)
        {
            // n selects the bound (0 = Min, 1 = Max) and i the axis. A coordinate comes from
            // boundingBoxToAdd only when that bound is enabled there and is either disabled on the
            // target or further out; for example, target Min X 2 and added Min X 1 give 1. Taking
            // it enables the target and that bound; otherwise the target's own coordinate is kept.
            foreach (int n in new int[] { 0, 1 })
            {
                double[] coordinates = new double[3];
                foreach (int i in new int[] { 0, 1, 2 })
                {
                    if (boundingBoxToAdd.Enabled && boundingBoxToAdd.get_BoundEnabled(n, i))
                    {
                        if (!boundingBox.get_BoundEnabled(n, i) ||
                                ((n == 0) && (boundingBoxToAdd.get_Bounds(n)[i] < boundingBox.get_Bounds(n)[i]) ||
                                    ((n == 1) && (boundingBoxToAdd.get_Bounds(n)[i] > boundingBox.get_Bounds(n)[i]))))
                        {
                            coordinates[i] = boundingBoxToAdd.get_Bounds(n)[i];
                            boundingBox.Enabled = true;
                            boundingBox.set_BoundEnabled(n, i, true);
                            continue;
                        }
                    }
                    coordinates[i] = boundingBox.get_Bounds(n)[i];
                }
                boundingBox.set_Bounds(n, ToXYZ(coordinates));
            }
        }
        /// <summary>
        /// Reads the first three values as X, Y and Z.
        /// </summary>
        private static XYZ ToXYZ(IEnumerable<double> coords)
        {
            return new XYZ(coords.ElementAt(0), coords.ElementAt(1), coords.ElementAt(2));
        }
    }
}
