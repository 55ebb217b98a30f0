using IVector3d = ConnectorConversion.IVector3d;
using System.Collections.Generic;
using Melvemex.Shared.General.GeometrySystem;
using EKOFCBLCCMDFKBHODCIAEDGOMAMHBKALLGLH;

namespace EKOFCBLCCMDFKBHODCIAEDGOMAMHBKALLGLH
{
    /// <summary>
    /// Holds three centers with a normal each, plus height, radius and width. The points and
    /// normals are fixed references set up at construction and start as zero values; callers change
    /// them through the returned objects, not by replacing them.
    /// </summary>
    public class BendEntity : OABAHDIDBGJJCGDHINPPMJIEHDJOJHECLANL, IBendEntity, ISolidEntity
    {
        #region - Member Variable(s) -
        /// <summary>
        /// Readonly only fixes the reference; the point it holds can still change through the
        /// getter.
        /// </summary>
        private readonly GePoint3d m_oBaseCenter;
        private readonly GeVector3d m_oBaseNormal;
        private readonly GePoint3d m_oBendCenter;
        private readonly GeVector3d m_oBendNormal;
        private readonly GePoint3d m_oEndCenter;
        private readonly GeVector3d m_oEndNormal;
        /// <summary>
        /// These have no range check, so zero or negative values are kept as given.
        /// </summary>
        private double m_dHeight;
        private double m_dRadius;
        private double m_dWidth;
        #endregion
        #region - Constructor(s) -
        /// <summary>
        /// Creates a new Instance.
        /// </summary>
        public BendEntity()
        {
            m_oBaseCenter = new GePoint3d();
            m_oBaseNormal = new GeVector3d();
            m_oBendCenter = new GePoint3d();
            m_oBendNormal = new GeVector3d();
            m_oEndCenter = new GePoint3d();
            m_oEndNormal = new GeVector3d();
        }
        #endregion
        #region - Properties -
        /// <summary>
        /// Returns the BaseCenter.
        /// </summary>
        public IPoint3D BaseCenter
        {
            get
            {
                return m_oBaseCenter;
            }
        }
        /// <summary>
        /// Returns the BaseNormal.
        /// </summary>
        public IVector3d BaseNormal
        {
            get
            {
                return m_oBaseNormal;
            }
        }
        /// <summary>
        /// Returns the BendCenter.
        /// </summary>
        public IPoint3D BendCenter
        {
            get
            {
                return m_oBendCenter;
            }
        }
        /// <summary>
        /// Returns the BendNormal.
        /// </summary>
        public IVector3d BendNormal
        {
            get
            {
                return m_oBendNormal;
            }
        }
        /// <summary>
        /// Returns the EndCenter.
        /// </summary>
        public IPoint3D EndCenter
        {
            get
            {
                return m_oEndCenter;
            }
        }
        /// <summary>
        /// Returns the EndNormal.
        /// </summary>
        public IVector3d EndNormal
        {
            get
            {
                return m_oEndNormal;
            }
        }
        /// <summary>
        /// Returns or sets the height.
        /// </summary>
        public double Height
        {
            get
            {
                return m_dHeight;
            }
            set
            {
                m_dHeight = value;
            }
        }
        /// <summary>
        /// Returns or sets the radius.
        /// </summary>
        public double Radius
        {
            get
            {
                return m_dRadius;
            }
            set
            {
                m_dRadius = value;
            }
        }
        /// <summary>
        /// Returns or sets the width.
        /// </summary>
        public double Width
        {
            get
            {
                return m_dWidth;
            }
            set
            {
                m_dWidth = value;
            }
        }
        #endregion
    }

    /// <summary>
    /// Each creating method below makes a new solid, appends it to Solids and returns it, so the
    /// caller fills in the shape that is already in the list. Solids keeps them in creation order,
    /// and nothing here ever removes one.
    /// </summary>
    public class SolidCollection : ISolidCollection
    {
        #region - Constructor(s) -
        /// <summary>
        /// Creates a new Instance.
        /// </summary>
        public SolidCollection()
        {
            // Solids starts empty and is never null. Its setter is private, but its contents can
            // still be changed from outside.
            Solids = new List<ISolidEntity>();
        }
        #endregion
        #region - Properties -
        public List<ISolidEntity> Solids { get; private set; }
        #endregion
        #region - Methods -
        public IIBEJPFHGPGCPGDMLOAEFFKJCECLOEFHDOPO NAGBIOIBFNLFHOJNPNOIFJKOHEGELNCLNFDK()
        {
            IIBEJPFHGPGCPGDMLOAEFFKJCECLOEFHDOPO oX;
            oX = new BPJCKCCIDNGNEFCNPGCPNKKNOJPMKJCPGDFO();
            // The cast relies on the created type also implementing the list's element type. If it
            // did not, this would throw InvalidCastException.
            Solids.Add((ISolidEntity)oX);
            return oX;
        }
        public ILineSegmentEntity AddLineSegment()
        {
            ILineSegmentEntity oX;
            oX = new LineSegmentEntity();
            Solids.Add((ISolidEntity)oX);
            return oX;
        }
        public ICylinderEntity AddCylinder()
        {
            ICylinderEntity oX;
            oX = new CylinderEntity();
            Solids.Add((ISolidEntity)oX);
            return oX;
        }
        public ISphereEntity AddSphere()
        {
            ISphereEntity oX;
            oX = new SphereEntity();
            Solids.Add((ISolidEntity)oX);
            return oX;
        }
        public IBendEntity AddBend()
        {
            IBendEntity oX;
            oX = new BendEntity();
            Solids.Add((ISolidEntity)oX);
            return oX;
        }
        #endregion
    }

    /// <summary>
    /// Ordered list of points that can only be appended to. Add builds a new point from the given
    /// coordinates, so no outside point object is stored.
    /// </summary>
    public class PointArray : IPointArray
    {
        #region - Member Variable(s) -
        private readonly List<GePoint3d> m_oPoints;
        #endregion
        #region - Constructor(s) -
        /// <summary>
        /// Creates a new Instance.
        /// </summary>
        public PointArray()
        {
            m_oPoints = new List<GePoint3d>();
        }
        #endregion
        #region - Methods -
        /// <summary>
        /// Returns count.
        /// </summary>
        public int GetCount()
        {
            return m_oPoints.Count;
        }
        /// <summary>
        /// Returns i-th value.
        /// </summary>
        public IPoint3D Get(int i)
        {
            // Index range is 0 to GetCount() - 1. Any other index throws
            // ArgumentOutOfRangeException.
            return m_oPoints[i];
        }
        /// <summary>
        /// Appends a new array element.
        /// </summary>
        public void Add(double dX, double dY, double dZ)
        {
            m_oPoints.Add(new GePoint3d(dX, dY, dZ));
        }
        #endregion
    }

    /// <summary>
    /// Arc given by center, normal, reference vector, radius and start and end angles. The angles
    /// are in radians from RefVector, going by the property comments. Nothing checks the angle
    /// order or the radius sign.
    /// </summary>
    public class ArcEntity : IArcEntity, ICurveEntity
    {
        #region - Member Variable(s) -
        /// <summary>
        /// The vectors and the point are fixed references that start as zero values. A zero Normal
        /// or RefVector stays in place until a caller sets its components.
        /// </summary>
        private readonly GePoint3d m_oCenterPoint;
        private readonly GeVector3d m_oNormal;
        private readonly GeVector3d m_oRefVector;
        private double m_dEndAngle;
        private double m_dRadius;
        private double m_dStartAngle;
        #endregion
        #region - Constructor(s) -
        /// <summary>
        /// Creates a new Instance.
        /// </summary>
        public ArcEntity()
        {
            m_oCenterPoint = new GePoint3d();
            m_oNormal = new GeVector3d();
            m_oRefVector = new GeVector3d();
        }
        #endregion
        #region - Properties -
        /// <summary>
        /// Returns the CenterPoint. Defines the center of this ellipse arc.
        /// </summary>
        public IPoint3D CenterPoint
        {
            get
            {
                return m_oCenterPoint;
            }
        }
        /// <summary>
        /// Returns or sets the EndAngle. Defines the angle, in radians, measured from the RefVector to the end of the Ellipse.
        /// </summary>
        public double EndAngle
        {
            get
            {
                return m_dEndAngle;
            }
            set
            {
                m_dEndAngle = value;
            }
        }
        /// <summary>
        /// Returns the Normal.
        /// </summary>
        public IVector3d Normal
        {
            get
            {
                return m_oNormal;
            }
        }
        /// <summary>
        /// Returns or sets the Radius.
        /// </summary>
        public double Radius
        {
            get
            {
                return m_dRadius;
            }
            set
            {
                m_dRadius = value;
            }
        }
        /// <summary>
        /// Returns the RefVector.
        /// </summary>
        public IVector3d RefVector
        {
            get
            {
                return m_oRefVector;
            }
        }
        /// <summary>
        /// Returns or sets the StartAngle. Defines the angle, in radians, measured from the RefVector to the start of the Ellipse.
        /// </summary>
        public double StartAngle
        {
            get
            {
                return m_dStartAngle;
            }
            set
            {
                m_dStartAngle = value;
            }
        }
        #endregion
    }

    /// <summary>
    /// Line segment whose two end points are fixed references created at construction. Both start
    /// at the same zero point until a caller changes them.
    /// </summary>
    public class LineEntity : ILineEntity, ICurveEntity
    {
        #region - Member Variable(s) -
        private readonly GePoint3d m_oEndPoint;
        private readonly GePoint3d m_oStartPoint;
        #endregion
        #region - Constructor(s) -
        /// <summary>
        /// Creates a new Instance.
        /// </summary>
        public LineEntity()
        {
            m_oEndPoint = new GePoint3d();
            m_oStartPoint = new GePoint3d();
        }
        #endregion
        #region - Properties -
        /// <summary>
        /// Returns the EndPoint.
        /// </summary>
        public IPoint3D EndPoint
        {
            get
            {
                return m_oEndPoint;
            }
        }
        /// <summary>
        /// Returns the StartPoint.
        /// </summary>
        public IPoint3D StartPoint
        {
            get
            {
                return m_oStartPoint;
            }
        }
        #endregion
    }

    /// <summary>
    /// Solid described by two sets of corners and two sets of curves. All four collections are
    /// created empty, and only their contents change afterwards.
    /// </summary>
    public class BPJCKCCIDNGNEFCNPGCPNKKNOJPMKJCPGDFO : OABAHDIDBGJJCGDHINPPMJIEHDJOJHECLANL, IIBEJPFHGPGCPGDMLOAEFFKJCECLOEFHDOPO, ISolidEntity
    {
        #region - Member Variable(s) -
        private readonly PointArray m_oEndPlaneCorners;
        private readonly PointArray m_oStartPlaneCorners;
        private readonly CurveCollection m_oEndPlaneCurves;
        private readonly CurveCollection m_oStartPlaneCurves;
        #endregion
        #region - Constructor(s) -
        /// <summary>
        /// Creates a new Instance.
        /// </summary>
        public BPJCKCCIDNGNEFCNPGCPNKKNOJPMKJCPGDFO()
        {
            m_oEndPlaneCorners = new PointArray();
            m_oStartPlaneCorners = new PointArray();
            m_oEndPlaneCurves = new CurveCollection();
            m_oStartPlaneCurves = new CurveCollection();
        }
        #endregion
        #region - Properties -
        /// <summary>
        /// Returns the EndCorners.
        /// </summary>
        public IPointArray EndPlaneCorners
        {
            get
            {
                return m_oEndPlaneCorners;
            }
        }
        /// <summary>
        /// Returns the StartCorners.
        /// </summary>
        public IPointArray StartPlaneCorners
        {
            get
            {
                return m_oStartPlaneCorners;
            }
        }
        /// <summary>
        /// Returns the EndCurves.
        /// </summary>
        public ICurveCollection EndPlaneCurves
        {
            get
            {
                return m_oEndPlaneCurves;
            }
        }
        /// <summary>
        /// Returns the StartCurves.
        /// </summary>
        public ICurveCollection StartPlaneCurves
        {
            get
            {
                return m_oStartPlaneCurves;
            }
        }
        #endregion
    }

    /// <summary>
    /// Shape with a start and end point, a start and end radius, and a normal. The radii are not
    /// checked, so equal values give a constant cross-section and zero is allowed.
    /// </summary>
    public class LineSegmentEntity : OABAHDIDBGJJCGDHINPPMJIEHDJOJHECLANL, ILineSegmentEntity, ISolidEntity
    {
        #region - Member Variable(s) -
        private readonly GePoint3d m_oEndPoint;
        private readonly GeVector3d m_oNormal;
        private readonly GePoint3d m_oStartPoint;
        private double m_dEndRadius;
        private double m_dStartRadius;
        #endregion
        #region - Constructor(s) -
        /// <summary>
        /// Creates a new Instance.
        /// </summary>
        public LineSegmentEntity()
        {
            m_oEndPoint = new GePoint3d();
            m_oNormal = new GeVector3d();
            m_oStartPoint = new GePoint3d();
        }
        #endregion
        #region - Properties -
        /// <summary>
        /// Returns the EndPoint.
        /// </summary>
        public IPoint3D EndPoint
        {
            get
            {
                return m_oEndPoint;
            }
        }
        /// <summary>
        /// Returns or sets the EndRadius.
        /// </summary>
        public double EndRadius
        {
            get
            {
                return m_dEndRadius;
            }
            set
            {
                m_dEndRadius = value;
            }
        }
        /// <summary>
        /// Returns the Normal.
        /// </summary>
        public IVector3d Normal
        {
            get
            {
                return m_oNormal;
            }
        }
        /// <summary>
        /// Returns the StartPoint.
        /// </summary>
        public IPoint3D StartPoint
        {
            get
            {
                return m_oStartPoint;
            }
        }
        /// <summary>
        /// Returns or sets the StartRadius.
        /// </summary>
        public double StartRadius
        {
            get
            {
                return m_dStartRadius;
            }
            set
            {
                m_dStartRadius = value;
            }
        }
        #endregion
    }
}
