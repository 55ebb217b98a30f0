/*
 * Returns a base point's location in model coordinates, converted by FromFeetToMm, after checking
 * that the point is a single point.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;
using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace RevitExtensions
{
    public static class BasePointExtensions
    {
        public static XYZ GetStartPointMm(this BasePoint basePoint)
        {
            var boundingBox = basePoint.get_BoundingBox(null);

            // A view-less bounding box of a base point should collapse to one point, so Min and
            // Max must coincide before Min is used as its location.
            Contract.True(boundingBox.Max.IsAlmostEqualTo(boundingBox.Min));

            return boundingBox.Min.FromFeetToMm();
        }
    }
}
