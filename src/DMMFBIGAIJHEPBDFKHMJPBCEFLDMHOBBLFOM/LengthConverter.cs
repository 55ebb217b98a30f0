using System;

namespace DMMFBIGAIJHEPBDFKHMJPBCEFLDMHOBBLFOM
{
    /// <summary>
    /// UnitConverter under the name its callers use: lengths between Revit's feet and millimetres.
    /// </summary>
    public static class LengthConverter
    {
        public static Double FeetToMillimeters(Double a) => UnitConverter.FeetToMillimeters(a);

        public static Double MillimetersToFeet(Double a) => UnitConverter.MillimetersToFeet(a);
    }
}
