using System;
using Autodesk.Revit.DB;
using Melvemex.Shared.General.GeometrySystem;

namespace Melvemex.MiriNor.Shared.Revit.BL.General.Extensions
{
    /// <summary>
    /// Conversions between Revit's points, vectors and transforms and the Ge geometry types.
    /// </summary>
    public static class GeometryExtensions
    {
        public static GeVector3d ToGeVector3d(this XYZ xyz)
        {
            return new GeVector3d(xyz.X, xyz.Y, xyz.Z);
        }

        public static GePoint3d ToGePoint3d(this XYZ xyz)
        {
            return new GePoint3d(xyz.X, xyz.Y, xyz.Z);
        }

        public static XYZ ToXYZ(this GePoint3d point)
        {
            return new XYZ(point.X, point.Y, point.Z);
        }

        public static XYZ ToXYZ(this IPoint3d point)
        {
            return new XYZ(point.X, point.Y, point.Z);
        }

        public static XYZ ToXYZ(this ConnectorConversion.IVector3d vector)
        {
            return new XYZ(vector.X, vector.Y, vector.Z);
        }

        /// <summary>
        /// Angles of the rotation part in Z-Y-X order: about Z, then Y, then X.
        /// </summary>
        public static void GetEulerAngles(this Transform transform, ref double aroundZ, ref double aroundY, ref double aroundX)
        {
            aroundZ = Math.Atan2(transform.BasisX.Y, transform.BasisX.X);
            aroundY = Math.Asin(Math.Max(-1, Math.Min(1, -transform.BasisX.Z)));
            aroundX = Math.Atan2(transform.BasisY.Z, transform.BasisZ.Z);
        }
    }
}
