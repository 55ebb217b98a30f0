using System;
using System.Runtime.InteropServices;

namespace EKOFCBLCCMDFKBHODCIAEDGOMAMHBKALLGLH
{
    /// <summary>
    /// Represents a circular arc that has a constant radius from its center
    /// and an arc length with a start and ending angle
    /// ie, an arc centered at (0,0) with a radius of 1 that starts at angle 0 and END at angle pi/2 is a quarter circle
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComVisible(true)]
    [Guid("C8DBBC28-C2F7-45C7-8494-264648C01FF8")]
    public interface IArc : OLMGEMNJPJEFBFGMBPIPKJLJNPOIPBGADEFI
    {
        /// <summary>
        /// The center point of the arc
        /// </summary>
        DHJHOEMIKPCJBEHDKNGGKGNMOCGNGHLEPGFP CenterPoint { get; }

        /// <summary>
        /// The reference vector of the arc
        /// </summary>
        IPoint2D RefVector { get; }

        /// <summary>
        /// The radius of the arc
        /// </summary>
        double Radius { get; set; }

        /// <summary>
        /// The starting angle of the arc in radians
        /// </summary>
        double StartAngle { get; set; }

        /// <summary>
        /// The ending angle in radians, measured like StartAngle; radius 1 from 0 to pi/2 gives a
        /// quarter circle of arc length pi/2.
        /// </summary>
        double EndAngle { get; set; }
    }
}
