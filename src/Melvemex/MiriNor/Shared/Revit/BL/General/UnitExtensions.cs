using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Melvemex.MiriNor.Shared.Revit.BL.General
{
    /// <summary>
    /// Conversions between Revit's internal feet and millimetres.
    /// </summary>
    public static class UnitExtensions
    {
        private const double MillimetersPerFoot = 304.8;

        public static double FeetToMm(this double feet) => feet * MillimetersPerFoot;

        public static double MmToFeet(this double millimeters) => millimeters / MillimetersPerFoot;

        public static XYZ FromFeetToMm(this XYZ point) => new XYZ(point.X.FeetToMm(), point.Y.FeetToMm(), point.Z.FeetToMm());

        public static XYZ FromMmToFeet(this XYZ point) => new XYZ(point.X.MmToFeet(), point.Y.MmToFeet(), point.Z.MmToFeet());

        /// <summary>
        /// The first three values become X, Y and Z.
        /// </summary>
        public static XYZ FromIEnumerableOfDoubles(this IEnumerable<double> values)
        {
            double[] array = values.ToArray();
            return new XYZ(array[0], array[1], array[2]);
        }
    }
}
