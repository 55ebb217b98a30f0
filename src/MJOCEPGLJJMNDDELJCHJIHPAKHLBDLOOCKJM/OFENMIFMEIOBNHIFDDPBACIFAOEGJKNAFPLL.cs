using Autodesk.Revit.DB;

namespace MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM
{
    /// <summary>
    /// Family instance helpers: where an instance stands (in millimetres) and whether it has a host.
    /// </summary>
    public static partial class OFENMIFMEIOBNHIFDDPBACIFAOEGJKNAFPLL
    {
        public static XYZ PFEOKFBJEFHLKBGPKODEBGMFCJCIGLJNMCOD(FamilyInstance familyInstance) => IDDNLALAIODKEJPJLPJHOLJDNDDGGFNCKLMG.DLHKKMAAKLAOBPFHANJLAOIKAKIHABIEJCPD(((LocationPoint)familyInstance.Location).Point);

        public static bool CPDKBMINCGJDFICKHENDKGJDNBAHFLNINEGA(FamilyInstance familyInstance) => familyInstance.Host != null;
    }
}
