using Autodesk.Revit.DB;
using DMMFBIGAIJHEPBDFKHMJPBCEFLDMHOBBLFOM;

namespace MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM
{
    /// <summary>
    /// Point conversion between Revit's feet and millimetres.
    /// </summary>
    public static class PointUnits
    {
        public static XYZ FeetToMillimeters(XYZ point) => point.Multiply(UnitConverter.FeetToMillimeters(1));

        public static XYZ MillimetersToFeet(XYZ point) => point.Multiply(UnitConverter.MillimetersToFeet(1));
    }
}
