using Autodesk.Revit.DB;
using DMMFBIGAIJHEPBDFKHMJPBCEFLDMHOBBLFOM;

namespace MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM
{
    /// <summary>
    /// Point conversion from Revit's feet to millimetres.
    /// </summary>
    public static class IDDNLALAIODKEJPJLPJHOLJDNDDGGFNCKLMG
    {
        public static XYZ DLHKKMAAKLAOBPFHANJLAOIKAKIHABIEJCPD(XYZ point) => point.Multiply(UnitConverter.FeetToMillimeters(1));
    }
}
