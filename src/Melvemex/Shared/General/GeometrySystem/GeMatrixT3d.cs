/*
 * Holds a coordinate system as three axis vectors and an origin, and maps coordinates given in
 * that system into world coordinates. The axes act as matrix columns: a vector becomes Xaxis·x +
 * Yaxis·y + Zaxis·z, and a point also has Origin added.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Melvemex.Shared.General.GeometrySystem
{
    [Serializable]
    [Guid("72672468-6959-4729-9CD6-42708F61E75F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract]
    public class GeMatrixT3d : ConnectorConversion.IMatrix3d
    {
        /// <summary>
        /// Starts as the identity system, so OfPoint and OfVector return the input coordinates
        /// unchanged.
        /// </summary>
        public GeMatrixT3d()
        {
            ConversionRuntime.Current.EnsureInitialized();
            Xaxis = new GeVector3d(1, 0, 0);
            Yaxis = new GeVector3d(0, 1, 0);
            Zaxis = new GeVector3d(0, 0, 1);
            Origin = new GePoint3d(0, 0, 0);
        }
        /// <summary>
        /// Copies the coordinates into new objects, so the new matrix shares no axis or origin
        /// object with the source.
        /// </summary>
        public GeMatrixT3d(GeMatrixT3d source)
        {
            ConversionRuntime.Current.EnsureInitialized();
            Xaxis = new GeVector3d(source.Xaxis.X, source.Xaxis.Y, source.Xaxis.Z);
            Yaxis = new GeVector3d(source.Yaxis.X, source.Yaxis.Y, source.Yaxis.Z);
            Zaxis = new GeVector3d(source.Zaxis.X, source.Zaxis.Y, source.Zaxis.Z);
            Origin = new GePoint3d(source.Origin.X, source.Origin.Y, source.Origin.Z);
        }

        [DataMember]
        public IPoint3d Origin { get; set; }

        [DataMember]
        public ConnectorConversion.IVector3d Xaxis { get; set; }

        [DataMember]
        public ConnectorConversion.IVector3d Yaxis { get; set; }
        [DataMember]
        public ConnectorConversion.IVector3d Zaxis { get; set; }

        /// <summary>
        /// Transformiert den übergebenen Vektor von einem anderen KOS ins WKS
        /// </summary>
        public ConnectorConversion.IVector3d OfVector(ConnectorConversion.IVector3d oVector)
        {
            // Example: Xaxis (0,1,0), Yaxis (-1,0,0) and Zaxis (0,0,1) map (1,2,0) to (0,1,0)·1 +
            // (-1,0,0)·2 = (-2,1,0). No origin is applied to directions.
            double dX =
                (this.Xaxis.X * oVector.X) +
                (this.Yaxis.X * oVector.Y) +
                (this.Zaxis.X * oVector.Z);

            double dY =
                (this.Xaxis.Y * oVector.X) +
                (this.Yaxis.Y * oVector.Y) +
                (this.Zaxis.Y * oVector.Z);

            double dZ =
                (this.Xaxis.Z * oVector.X) +
                (this.Yaxis.Z * oVector.Y) +
                (this.Zaxis.Z * oVector.Z);

            return new GeVector3d(dX, dY, dZ);
        }

        /// <summary>
        /// Transformiert den übergebenen Punkt von einem anderen KOS ins WKS
        /// </summary>
        public IPoint3d OfPoint(IPoint3d oPoint)
        {
            // The axes are used as given and are not normalized, so scaled axes scale the result.
            // With the example axes and Origin (10,0,0), point (1,2,0) becomes (8,1,0).
            double dX = this.Xaxis.X * oPoint.X + this.Yaxis.X * oPoint.Y + this.Zaxis.X * oPoint.Z;

            double dY = this.Xaxis.Y * oPoint.X + this.Yaxis.Y * oPoint.Y + this.Zaxis.Y * oPoint.Z;

            double dZ = this.Xaxis.Z * oPoint.X + this.Yaxis.Z * oPoint.Y + this.Zaxis.Z * oPoint.Z;

            return new GePoint3d(dX + this.Origin.X, dY + this.Origin.Y, dZ + this.Origin.Z);
        }
    }
}
