using Autodesk.Revit.DB;
using DMMFBIGAIJHEPBDFKHMJPBCEFLDMHOBBLFOM;

namespace MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM
{
    /// <summary>
    /// Point conversion between Revit's feet and millimetres.
    /// </summary>
    public static class IDDNLALAIODKEJPJLPJHOLJDNDDGGFNCKLMG
    {
        public static XYZ DLHKKMAAKLAOBPFHANJLAOIKAKIHABIEJCPD(XYZ point) => point.Multiply(UnitConverter.FeetToMillimeters(1));

        public static XYZ HEMMKJOHAINCDIDEFGKIEKOAOGLDMLPKNAOL(XYZ point) => point.Multiply(UnitConverter.MillimetersToFeet(1));
    }
}
