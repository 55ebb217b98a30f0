/*
 * Describes a sphere as a center point and a radius, on top of the solid base, which supplies
 * Voids.
 */
using Melvemex.Shared.General.GeometrySystem;

namespace EKOFCBLCCMDFKBHODCIAEDGOMAMHBKALLGLH
{
    public class SphereEntity : SolidEntity, ISphereEntity, ISolidEntity
    {
        #region Fields

        /// <summary>
        /// Created once in the constructor and exposed only through the point interface.
        /// </summary>
        private readonly GePoint3d _centerPoint;
        /// <summary>
        /// Unchecked, and zero until set.
        /// </summary>
        private double _radius;

        #endregion Fields

        #region Properties

        public IPoint3D CenterPoint => _centerPoint;

        public double Radius 
        {
            get { return _radius; }
            set { _radius = value; }
        }

        #endregion Properties

        #region Constructors

        public SphereEntity() : base()
        {
            _centerPoint = new GePoint3d();
        }

        #endregion Constructors
    }
}
