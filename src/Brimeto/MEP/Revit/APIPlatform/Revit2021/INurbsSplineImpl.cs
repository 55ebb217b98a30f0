/*
 * Gets and sets whether a Revit NurbSpline is closed, reading IsClosed and writing through the
 * spline's settable isClosed member.
 */
using Autodesk.Revit.DB;

// ReSharper disable CheckNamespace
namespace Brimeto.MEP.Revit.APIPlatform.Revit2021
// ReSharper restore CheckNamespace
{
    public class INurbsSplineImpl : INurbsSpline
    {
        public bool GetIsClosed(Autodesk.Revit.DB.NurbSpline nurbSpline)
        {
            return nurbSpline.IsClosed;
        }

        public void SetIsClosed(Autodesk.Revit.DB.NurbSpline nurbSpline, bool value)
        {
            nurbSpline.isClosed = value;
        }
    }
}
