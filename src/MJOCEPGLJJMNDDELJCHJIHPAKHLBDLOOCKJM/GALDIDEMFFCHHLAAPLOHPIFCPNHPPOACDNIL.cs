using Autodesk.Revit.DB;

namespace MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM
{
    /// <summary>
    /// Family helpers under the names their callers use; hand on to FamilyExtensions.
    /// </summary>
    public static class GALDIDEMFFCHHLAAPLOHPIFCPNHPPOACDNIL
    {
        public static void DHPNHCCBDEMIOGMMJKFHNEHPFFPJMLJODKDE(Family family, bool workPlaneBased) => family.SetWorkPlaneBased(workPlaneBased);

        public static bool JNJDJAACPADOFGAIMAKPIPONGOLOCIIFHAOJ(Family family) => family.IsWorkPlaneBased() == true;
    }
}
