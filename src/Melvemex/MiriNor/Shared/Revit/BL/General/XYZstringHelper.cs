using System.Globalization;
using Autodesk.Revit.DB;

namespace Melvemex.MiriNor.Shared.Revit.BL.General
{
    /// <summary>
    /// Writes a point as "(x,y,z)" with the invariant culture, the form the translation settings read back.
    /// </summary>
    public static class XYZstringHelper
    {
        public static string xyzToString(XYZ point)
        {
            return string.Format(CultureInfo.InvariantCulture, "({0},{1},{2})", point.X, point.Y, point.Z);
        }
    }
}
