namespace Melvemex.Shared.General.GeometrySystem
{
    /// <summary>
    /// A placement point: its origin and its rotation about Z in radians.
    /// </summary>
    public class SMPoint
    {
        private readonly double angle;

        public SMPoint(GePoint3d origin, double angle)
        {
            Origin = origin;
            this.angle = angle;
        }

        public GePoint3d Origin { get; }

        public double Angle()
        {
            return angle;
        }
    }
}
