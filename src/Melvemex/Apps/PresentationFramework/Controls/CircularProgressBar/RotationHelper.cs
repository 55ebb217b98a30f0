using System.Windows;

namespace Melvemex.Apps.PresentationFramework.Controls.CircularProgressBar
{
    /// <summary>
    /// Points on the circle of the progress arc, which starts at the top (Radius, 0) and runs clockwise.
    /// </summary>
    public static class RotationHelper
    {
        public static Point GetEndpointFromAngle(double angle, double radius)
        {
            double radians = angle * System.Math.PI / 180.0;
            return new Point(radius + radius * System.Math.Sin(radians), radius - radius * System.Math.Cos(radians));
        }
    }
}
