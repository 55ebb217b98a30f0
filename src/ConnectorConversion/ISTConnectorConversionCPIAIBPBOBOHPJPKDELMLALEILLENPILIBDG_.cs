/*
 * Provides 2D curve data holders: an arc, a line segment and a loop that keeps them in order. A
 * CurveLoop2d starts empty. Its AddLine and AddArc each build a blank segment with zeroed points,
 * append it to Curves and hand it back so the caller fills it in. Every constructor here calls
 * ConversionRuntime.Current.EnsureInitialized before it builds its fields.
 */
using System.Collections.Generic;
using Melvemex.Shared.General.GeometrySystem;

namespace ConnectorConversion
{
    /// <summary>
    /// Radius and both angles start at 0, and the center and reference vector start with zero
    /// coordinates.
    /// </summary>
    public class Arc2d : IArc2d, ICurve2d
    {
        /// <summary>
        /// Readonly, so CenterPoint returns the object created in the constructor for the life of
        /// the arc.
        /// </summary>
        private readonly GePoint2d centerPoint;
        private readonly GeVector2d refVector;
        private double endAngle;
        private double radius;
        private double startAngle;
        public IPoint2d CenterPoint
        {
            get
            {
                return centerPoint;
            }
        }
        public double EndAngle
        {
            get
            {
                return endAngle;
            }

            set
            {
                this.endAngle = value;
            }
        }
        public double Radius
        {
            get
            {
                return radius;
            }

            set
            {
                radius = value;
            }
        }
        public IVector2d RefVector
        {
            get
            {
                return refVector;
            }
        }
        public double StartAngle
        {
            get
            {
                return startAngle;
            }

            set
            {
                startAngle = value;
            }
        }
        public Arc2d()
        {
            ConversionRuntime.Current.EnsureInitialized();
            centerPoint = new GePoint2d();
            refVector = new GeVector2d();
        }
    }
    public class Line2d : ILine2d, ICurve2d
    {
        private readonly GePoint2d endPoint;
        private readonly GePoint2d startPoint;
        public IPoint2d EndPoint
        {
            get
            {
                return endPoint;
            }
        }
        public IPoint2d StartPoint
        {
            get
            {
                return startPoint;
            }
        }
        public Line2d()
        {
            ConversionRuntime.Current.EnsureInitialized();
            endPoint = new GePoint2d();
            startPoint = new GePoint2d();
        }
    }
    public class CurveLoop2d : ICurveLoop2d
    {
        private List<ICurve2d> curves;
        public CurveLoop2d()
        {
            ConversionRuntime.Current.EnsureInitialized();
            Curves = new List<ICurve2d>();
        }
        /// <summary>
        /// The getter hands out the live list, so callers can add or remove segments directly; only
        /// replacing the list itself is private.
        /// </summary>
        public List<ICurve2d> Curves
        {
            get
            {
                return curves;
            }

            private set
            {
                this.curves = value;
            }
        }
        /// <summary>
        /// The order of AddLine and AddArc calls sets the order of segments in Curves. The cast
        /// holds because Line2d implements ICurve2d.
        /// </summary>
        public ILine2d AddLine()
        {
            ILine2d result = new Line2d();
            this.Curves.Add((ICurve2d)result);
            return result;
        }
        public IArc2d AddArc()
        {
            IArc2d result = new Arc2d();
            this.Curves.Add((ICurve2d)result);
            return result;
        }
    }
}
