/*
 * A mutable 3D point with serializable coordinates and arithmetic that always returns new points
 * or vectors and leaves the operands unchanged. Distances build on DistanceSqrdTo, which IsEqual
 * also uses so it can compare without a square root.
 */
using System;
using System.Runtime.InteropServices;

namespace Melvemex.Shared.General.GeometrySystem
{
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("874FF1F4-B43B-4471-91A1-9DC720FEA312")]
    public class GePoint3d : IPoint3d
    {
        /// <summary>
        /// Chains to the three-value constructor, so the initialization call runs there and again
        /// here.
        /// </summary>
        public GePoint3d() : this(0 , 0 , 0)
        {
            ConversionRuntime.Current.EnsureInitialized();
        }

		public GePoint3d(double dX, double dY, double dZ)
		{
            ConversionRuntime.Current.EnsureInitialized();
            X = dX;
			Y = dY;
            Z = dZ;
		}

        [System.Runtime.Serialization.DataMember]
        public double X { get; set; }

        [System.Runtime.Serialization.DataMember]
        public double Y { get; set; }

        [System.Runtime.Serialization.DataMember]
        public double Z { get; set; }

        public IPoint3d Add(ConnectorConversion.IVector3d oOtherVector)
        {
            return new GePoint3d(X + oOtherVector.X, Y + oOtherVector.Y, Z + oOtherVector.Z);
        }

        public IPoint3d Subtract(ConnectorConversion.IVector3d oOtherVector)
        {
            return new GePoint3d(X - oOtherVector.X, Y - oOtherVector.Y, Z - oOtherVector.Z);
        }

        public double DistanceTo(IPoint3d oOtherPoint)
        {
            return Math.Sqrt(DistanceSqrdTo(oOtherPoint));
        }

        /// <summary>
        /// Example: (1,2,2) against (0,0,0) gives 1+4+4 = 9, and DistanceTo then returns 3.
        /// </summary>
        public double DistanceSqrdTo(IPoint3d oOtherPoint)
        {
            IPoint3d loGePosition = new GePoint3d(this.X - oOtherPoint.X, this.Y - oOtherPoint.Y, this.Z - oOtherPoint.Z);
            return loGePosition.X * loGePosition.X + loGePosition.Y * loGePosition.Y + loGePosition.Z * loGePosition.Z;
        }

        /// <summary>
        /// Squaring the tolerance lets it be compared with the squared distance. Because the test
        /// is strictly less-than, a distance exactly equal to the tolerance counts as unequal.
        /// </summary>
        public bool IsEqual(IPoint3d oOtherPoint, double dTolerance = 1e-12)
        {
            return this.DistanceSqrdTo(oOtherPoint) < (dTolerance * dTolerance);
        }

        public static GePoint3d operator +(GePoint3d point, GeVector3d vec)
        {
            return new GePoint3d(point.X + vec.X, point.Y + vec.Y, point.Z + vec.Z);
        }

        /// <summary>
        /// Division is on doubles, so a zero divisor yields infinities or NaN rather than an
        /// exception.
        /// </summary>
        public static GePoint3d operator /(GePoint3d left, double value)
        {
            return new GePoint3d(left.X / value, left.Y / value, left.Z / value);
        }

        /// <summary>
        /// Scales about the world origin; both operand orders give the same result.
        /// </summary>
        public static GePoint3d operator *(double value, GePoint3d right)
        {
            return new GePoint3d(value * right.X, value * right.Y, value * right.Z);
        }
        public static GePoint3d operator *(GePoint3d left, double value)
        {
            return new GePoint3d(value * left.X, value * left.Y, value * left.Z);
        }

        /// <summary>
        /// Point minus point gives the vector between them, while point minus vector below gives a
        /// moved point.
        /// </summary>
        public static GeVector3d operator -(GePoint3d left, GePoint3d right)
        {
            return new GeVector3d(left.X - right.X, left.Y - right.Y, left.Z - right.Z);
        }
        public static GePoint3d operator -(GePoint3d left, GeVector3d vec)
        {
            return new GePoint3d(left.X - vec.X, left.Y - vec.Y, left.Z - vec.Z);
        }
        public static GePoint3d operator -(GePoint3d source)
        {
            return new GePoint3d(-source.X, -source.Y, -source.Z);
        }
    }
}
