using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using AENHOALCPEMHMHBJKAFFEHPJICHOECDGKMDD = ConnectorConversion.IVector3d;
namespace Melvemex.Shared.General.GeometrySystem
{
    /// <summary>
    /// Vector with mutable X, Y and Z. Every arithmetic method and operator returns a new instance
    /// and never changes the operands.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract]
    [Guid("F0AFD635-F28C-4413-9392-42367CD6CD06")]
    [Serializable]
    public class GeVector3d : AENHOALCPEMHMHBJKAFFEHPJICHOECDGKMDD
    {
        #region - Constructor(s) -
        /// <summary>
        /// Creates a new Instance.
        /// </summary>
        public GeVector3d() : this(0, 0, 0)
        {
        }
        /// <summary>
        /// Creates a new Instance.
        /// </summary>
        public GeVector3d(double dX, double dY, double dZ) : base()
        {
            X = dX;
            Y = dY;
            Z = dZ;
        }
        #endregion
        #region - Properties -
        /// <summary>
        /// Returns the axis vector in the X-direction (X=1, Y=0, Z=0)
        /// </summary>
        [DataMemberAttribute]
        public static GeVector3d BasisX
        {
            // Each read builds a new instance, so a caller can change the returned vector without
            // touching later reads.
            get
            {
                return new GeVector3d(1, 0, 0);
            }
        }
        /// <summary>
        /// Returns the axis vector in the Y-direction (X=0, Y=1, Z=0)
        /// </summary>
        [DataMemberAttribute]
        public static GeVector3d BasisY
        {
            get
            {
                return new GeVector3d(0, 1, 0);
            }
        }
        /// <summary>
        /// Returns the axis vector in the Z-direction (X=0, Y=0, Z=1)
        /// </summary>
        [DataMemberAttribute]
        public static GeVector3d BasisZ
        {
            get
            {
                return new GeVector3d(0, 0, 1);
            }
        }
        /// <summary>
        /// Returns the length.
        /// </summary>
        public double Length
        {
            get
            {
                // For (3, 4, 0) the squared length is 25 and the length is 5.
                return Math.Sqrt(LengthSqrd);
            }
        }
        /// <summary>
        /// Returns the squared length.
        /// </summary>
        public double LengthSqrd
        {
            get
            {
                return (X * X) + (Y * Y) + (Z * Z);
            }
        }
        /// <summary>
        /// Returns or sets the X-value.
        /// </summary>
        [DataMemberAttribute]
        public double X { get; set; }
        /// <summary>
        /// Returns or sets the Y-value.
        /// </summary>
        [DataMemberAttribute]
        public double Y { get; set; }
        /// <summary>
        /// Returns or sets the Z-value.
        /// </summary>
        [DataMemberAttribute]
        public double Z { get; set; }
        #endregion
        #region - Methods -
        /// <summary>
        /// Return the sum of the vector and another vector.
        /// </summary>
        public AENHOALCPEMHMHBJKAFFEHPJICHOECDGKMDD Add(AENHOALCPEMHMHBJKAFFEHPJICHOECDGKMDD oOtherVector)
        {
            return new GeVector3d(X + oOtherVector.X, Y + oOtherVector.Y, Z + oOtherVector.Z);
        }
        /// <summary>
        /// Subtracts the given vector from the calling vector.
        /// </summary>
        public AENHOALCPEMHMHBJKAFFEHPJICHOECDGKMDD Subtract(AENHOALCPEMHMHBJKAFFEHPJICHOECDGKMDD oOtherVector)
        {
            return new GeVector3d(X - oOtherVector.X, Y - oOtherVector.Y, Z - oOtherVector.Z);
        }
        /// <summary>
        /// Returns a unit vector of the vector. Returns the same vector as given if the vector is zero.
        /// </summary>
        public AENHOALCPEMHMHBJKAFFEHPJICHOECDGKMDD Normalize()
        {
            double dLength = Length;

            // Below this length the vector counts as zero; dividing by it would give NaN or
            // Infinity, so a copy of the unchanged components comes back instead. For example
            // (1e-13, 0, 0) is returned as it is and not as a unit vector.
            if (dLength < 1e-12)
                return new GeVector3d(X, Y, Z);
            else
                return new GeVector3d(X / dLength, Y / dLength, Z / dLength);
        }
        /// <summary>
        /// Computes the scalar product (dot product) between the vector and another vector. 
        /// </summary>
        public double DotProduct(AENHOALCPEMHMHBJKAFFEHPJICHOECDGKMDD oOtherVector)
        {
            return (X * oOtherVector.X) + (Y * oOtherVector.Y) + (Z * oOtherVector.Z);
        }
        /// <summary>
        /// Computes the cross product between the vector and another vector. 
        /// </summary>
        public AENHOALCPEMHMHBJKAFFEHPJICHOECDGKMDD CrossProduct(AENHOALCPEMHMHBJKAFFEHPJICHOECDGKMDD oOtherVector)
        {
            // Right-handed cross product: BasisX crossed with BasisY gives (0, 0, 1), and swapping
            // the operands flips the sign.
            double dNewValueX = (Y * oOtherVector.Z) - (Z * oOtherVector.Y);
            double dNewValueY = (Z * oOtherVector.X) - (X * oOtherVector.Z);
            double dNewValueZ = (X * oOtherVector.Y) - (Y * oOtherVector.X);

            return new GeVector3d(dNewValueX, dNewValueY, dNewValueZ);
        }
        /// <summary>
        /// Returns distance to given vector.
        /// </summary>
        public double DistanceTo(AENHOALCPEMHMHBJKAFFEHPJICHOECDGKMDD oOtherVector)
        {
            return Math.Sqrt(DistanceSqrdTo(oOtherVector));
        }
        /// <summary>
        /// Returns squared distance to given vector.
        /// </summary>
        public double DistanceSqrdTo(AENHOALCPEMHMHBJKAFFEHPJICHOECDGKMDD oOtherVector)
        {
            // For (1, 1, 1) and (4, 5, 1) the squared distance is 9 + 16 + 0 = 25.
            return (new GeVector3d(X - oOtherVector.X, Y - oOtherVector.Y, Z - oOtherVector.Z)).LengthSqrd;
        }
        /// <summary>
        /// Returns whether the given vector lies within the tolerance of this vector.
        /// </summary>
		public bool IsEqual(AENHOALCPEMHMHBJKAFFEHPJICHOECDGKMDD oOtherVector, double dTolerance = 1e-12)
        {
            // Squared values are compared, so no square root is taken. The test is strict, so a
            // distance exactly equal to the tolerance is not equal. A tolerance of zero never
            // matches, not even the same vector.
            return DistanceSqrdTo(oOtherVector) < (dTolerance * dTolerance);
        }
        /// <summary>
        /// + operator.
        /// </summary>
        public static GeVector3d operator +(GeVector3d left, GeVector3d right)
        {
            return new GeVector3d(left.X + right.X, left.Y + right.Y, left.Z + right.Z);
        }
        /// <summary>
        /// / operator.
        /// </summary>
        public static GeVector3d operator /(GeVector3d left, double value)
        {
            // Dividing by zero gives Infinity or NaN components and throws no exception.
            return new GeVector3d(left.X / value, left.Y / value, left.Z / value);
        }
        /// <summary>
        /// * operator.
        /// </summary>
        public static GeVector3d operator *(double value, GeVector3d right)
        {
            return new GeVector3d(value * right.X, value * right.Y, value * right.Z);
        }
        /// <summary>
        /// * operator.
        /// </summary>
        public static GeVector3d operator *(GeVector3d left, double value)
        {
            // Same result as the scalar-first overload, so the scalar may stand on either side.
            return new GeVector3d(value * left.X, value * left.Y, value * left.Z);
        }
        /// <summary>
        /// - operator.
        /// </summary>
        public static GeVector3d operator -(GeVector3d left, GeVector3d right)
        {
            return new GeVector3d(left.X - right.X, left.Y - right.Y, left.Z - right.Z);
        }
        /// <summary>
        /// Unary negation operator.
        /// </summary>
        public static GeVector3d operator -(GeVector3d source)
        {
            return new GeVector3d(-source.X, -source.Y, -source.Z);
        }
        #endregion
    }
}
