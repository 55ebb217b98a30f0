using Melvemex.Shared.General.GeometrySystem;

namespace ConnectorConversion
{
    /// <summary>
    /// A straight piece of a 3d curve loop, from its start to its end point.
    /// </summary>
    public class Line3d : ILine3d, ICurve3d
    {
        private readonly GePoint3d endPoint = new GePoint3d();
        private readonly GePoint3d startPoint = new GePoint3d();

        public IPoint3d EndPoint => endPoint;

        public IPoint3d StartPoint => startPoint;
    }
}
