using Melvemex.Shared.General.GeometrySystem;

namespace ConnectorConversion
{
    /// <summary>
    /// A circular piece of a 3d curve loop: centre, radius, and the angles from the reference
    /// vector where it starts and ends.
    /// </summary>
    public class Arc3d : IArc3d, ICurve3d
    {
        private readonly GePoint3d centerPoint = new GePoint3d();
        private readonly GeVector3d refVector = new GeVector3d();

        public IPoint3d CenterPoint => centerPoint;

        public IVector3d RefVector => refVector;

        public double Radius { get; set; }

        public double StartAngle { get; set; }

        public double EndAngle { get; set; }
    }
}
