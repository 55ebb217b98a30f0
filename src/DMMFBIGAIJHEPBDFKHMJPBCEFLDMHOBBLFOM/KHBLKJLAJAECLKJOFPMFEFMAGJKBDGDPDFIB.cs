using System;

namespace DMMFBIGAIJHEPBDFKHMJPBCEFLDMHOBBLFOM
{
    /// <summary>
    /// UnitConverter under the name its callers use: lengths between Revit's feet and millimetres.
    /// </summary>
    public static class KHBLKJLAJAECLKJOFPMFEFMAGJKBDGDPDFIB
    {
        public static Double DAAEIFPKBGGAILFNLOBKCAGMMJLNNHJFEAKL(Double a) => UnitConverter.FeetToMillimeters(a);

        public static Double MMJFIAPEGHDDLGIHIIGEBBBONPANEJJMCLCI(Double a) => UnitConverter.MillimetersToFeet(a);
    }
}
