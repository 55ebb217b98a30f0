using Autodesk.Revit.DB;

namespace Melvemex.MiriNor.Shared.Revit.BL.General
{
    public static class BoundingBoxHelper
    {
        /// <summary>
        /// The box with both corners put on the XY plane (Z = 0).
        /// </summary>
        public static BoundingBoxXYZ FlattenToXY(BoundingBoxXYZ boundingBox) => new BoundingBoxXYZ
        {
            Min = new XYZ(boundingBox.Min.X, boundingBox.Min.Y, 0),
            Max = new XYZ(boundingBox.Max.X, boundingBox.Max.Y, 0)
        };
    }
}
