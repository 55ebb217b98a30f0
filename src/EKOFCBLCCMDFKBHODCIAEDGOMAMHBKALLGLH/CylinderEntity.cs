/*
 * Describes a cylinder solid by a start point, an end point and a radius, on top of the solid
 * base, which supplies Voids. Both point objects are created once in the constructor and are
 * exposed only through the point interface.
 */
using Autodesk.Revit.DB;
using Melvemex.Shared.General.GeometrySystem;

namespace EKOFCBLCCMDFKBHODCIAEDGOMAMHBKALLGLH
{
    public class CylinderEntity : SolidEntity, ICylinderEntity, ISolidEntity
    {
        #region Fields

        private readonly GePoint3d _endPoint;
        private readonly GePoint3d _startPoint;
        /// <summary>
        /// Unchecked, and zero on a new instance until a caller sets it.
        /// </summary>
        private double _radius;

        #endregion Fields

        #region Properties

        public IPoint3D EndPoint => _endPoint;

        public double Radius 
        {
            get { return _radius; } 
            set { _radius = value; }
        }

        public IPoint3D StartPoint => _startPoint;

        #endregion Properties

        #region Constructors

        /// <summary>
        /// The base constructor runs first, so Voids already exists before the endpoints are
        /// created.
        /// </summary>
        public CylinderEntity() : base()
        { 
            _endPoint = new GePoint3d();
            _startPoint = new GePoint3d();
        }

        #endregion Constructors
    }
}
