/*
 * Collects 3D curves in insertion order. AddLine and AddArc each create a blank segment, append it
 * to Curves and return it, so the caller sets its geometry afterwards.
 */
using System.Collections.Generic;
using Melvemex.Shared.General.GeometrySystem;

namespace ConnectorConversion
{
    public class CurveLoop3d : ICurveLoop3d
    {
        private List<ICurve3d> curves;
        public CurveLoop3d()
        {
            ConversionRuntime.Current.EnsureInitialized();
            Curves = new List<ICurve3d>();
        }
        public List<ICurve3d> Curves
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
        /// The returned line is the same object held in the list, so setting its points later
        /// changes what the loop contains.
        /// </summary>
        public ILine3d AddLine()
        {
            ILine3d result = new Line3d();
            this.Curves.Add((ICurve3d)result);
            return result;
        }
        public IArc3d AddArc()
        {
            IArc3d result = new Arc3d();
            this.Curves.Add((ICurve3d)result);
            return result;
        }
    }
}
