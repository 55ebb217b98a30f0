using IVector3d = ConnectorConversion.IVector3d;
using System;
using System.Runtime.InteropServices;

namespace EKOFCBLCCMDFKBHODCIAEDGOMAMHBKALLGLH
{
    /// <summary>
    /// Represents 3D Points/Cordinates, ie (0,1,0) or (5.5, 17.34, 2.0) and others
    /// </summary>
    [ComVisible(true)]
    [Guid("8387FAD6-6614-4184-BD4F-6F03A4D3EC13")]
    public interface IPoint3D
    {
        /// <summary>
        /// The X property component (ie this.X)
        /// </summary>
        double X { get; set; }

        /// <summary>
        /// The Y property component
        /// </summary>
        double Y { get; set; }

        /// <summary>
        /// The Z property component
        /// </summary>
        double Z { get; set; }

        /// <summary>
        /// Adds the vector with a resulting point
        /// </summary>
        /// <param name="oOtherVector"></param>
        /// <returns></returns>
        IPoint3D Add(IVector3d oOtherVector);

        /// <summary>
        /// Gets the squared distance (sum of the squared differences) from target point
        /// </summary>
        /// <param name="point">target point</param>
        /// <returns></returns>
        double DistanceSqrdTo(IPoint3D point);

        /// <summary>
        /// Gets the distance (square root of the sum of the squared differences) from target point
        /// </summary>
        /// <param name="point">target point</param>
        /// <returns></returns>
        double DistanceTo(IPoint3D point);

        /// <summary>
        /// Compare two points within an Epsilon value
        /// </summary>
        /// <param name="point">Point to compare to</param>
        /// <param name="epsilon">Epsilon (per-axis comparison)</param>
        /// <returns></returns>
        bool IsEqual(IPoint3D point, double epsilon = 1E-12);

        /// <summary>
        /// Subtracts the vector with a resulting point
        /// </summary>
        /// <param name="vector"></param>
        /// <returns></returns>
        IPoint3D Subtract(IVector3d vector);
    }
}
