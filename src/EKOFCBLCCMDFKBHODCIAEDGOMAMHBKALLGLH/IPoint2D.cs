using System;
using System.Runtime.InteropServices;

namespace EKOFCBLCCMDFKBHODCIAEDGOMAMHBKALLGLH
{
    /// <summary>
    /// Interface representing a 2D point with X and Y components
    /// </summary>
    [ComVisible(true)]
    [Guid("2F9E6AFB-07F7-49B8-9C8E-EF24D2049108")]
    public interface IPoint2D
    {
        /// <summary>
        /// The X property component (ie this.X)
        /// </summary>
        double X { get; set; }

        /// <summary>
        /// The Y property component
        /// </summary>
        double Y { get; set; }
    }
}
