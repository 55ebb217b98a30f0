using Autodesk.Revit.DB;
using APICurve = Autodesk.Revit.DB.Curve;

namespace Brimeto.MEP.Revit.APIPlatform.Revit2022
{
    /// <summary>
    /// Exposes whether a NURBS spline is closed.
    /// </summary>
    public class INurbsSplineImpl : INurbsSpline
    {
        /// <summary>
        /// Custom method
        /// </summary>
        /// <param name="spline">Inherited Get</param>
        public bool GetIsClosed(Autodesk.Revit.DB.NurbSpline spline) => ((APICurve)spline).IsClosed;

        /// <summary>
        /// Custom method
        /// </summary>
        /// <param name="spline">Inherited Set</param>
        /// <param name="isClosed">Inherited Set</param>
        public void SetIsClosed(Autodesk.Revit.DB.NurbSpline spline, bool isClosed)
        {
            // CANNOT SET IT BUT IT CAN BE GET
        }

        public INurbsSplineImpl()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }
    }
}
