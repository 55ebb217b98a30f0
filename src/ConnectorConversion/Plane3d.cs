/*
 * Represents a plane by a copied point and normal. SignedDistanceTo takes the normal component of
 * a point's offset from the origin, and ProjectPoint subtracts that much normal to land on the
 * plane.
 */
using System;
using Melvemex.Shared.General.GeometrySystem;

namespace ConnectorConversion
{
    public class Plane3d : IPlane3d
    {
        private readonly GeVector3d normal;
        private readonly GePoint3d origin;
        public Plane3d(IPoint3d point, IVector3d normalVector)
        {
            ConversionRuntime.Current.EnsureInitialized();
            normal = new GeVector3d(0, 0, 1);
            origin = new GePoint3d();
            origin = new GePoint3d(point.X, point.Y, point.Z);
            normal = new GeVector3d(normalVector.X, normalVector.Y, normalVector.Z);
        }
        public IVector3d Normal
        {
            get
            {
                return normal;
            }
        }
        public IPoint3d Origin
        {
            get
            {
                return origin;
            }
        }
        public GePoint3d ProjectPoint(GePoint3d point)
        {
            // Example: origin (0,0,0), normal (0,0,1) and point (2,3,5) give distance 5 and
            // projection (2,3,0).
            double distance = SignedDistanceTo(point);
            return point - distance * normal;
        }
        public double SignedDistanceTo(GePoint3d point)
        {
            // The dot product is a true distance only for a unit normal, so the normal's deviation
            // from length 1 is checked against 0.001.
            ToleranceCheck.Instance.AssertWithinTolerance(0.001,
                Math.Abs(normal.Length - 1));

            GeVector3d offset = point - origin;
            return Normal.DotProduct(offset);
        }
    }
}
