/*
 * Reads and writes the isClosed flag of a NurbSpline directly.
 */
using Autodesk.Revit.DB;
using Brimeto.MEP.Adwienus.ApplicationLayer.Adapters;

namespace Brimeto.MEP.Revit.APIPlatform.Revit2020
{
    /// <inheritdoc />
    public class INurbsSplineImpl : INurbsSpline
    {
        /// <inheritdoc />
        public bool GetIsClosed(NurbSpline thisObj)
        {
            // The flag is taken as it stands on the spline.
            return thisObj.isClosed;
        }

        /// <inheritdoc />
        public void SetIsClosed(NurbSpline thisObj, bool isClosed)
        {
            thisObj.isClosed = isClosed;
        }
    }
}
