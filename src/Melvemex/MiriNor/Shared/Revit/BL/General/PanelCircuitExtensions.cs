using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;

namespace Melvemex.MiriNor.Shared.Revit.BL.General
{
    /// <summary>
    /// The direct distribution circuits of a device and the branch data of a circuit's panel.
    /// </summary>
    public static class PanelCircuitExtensions
    {
        /// <summary>
        /// The nurse call circuits the device is on, which carry direct distribution; null without
        /// an MEP model.
        /// </summary>
        public static IEnumerable<ElectricalSystem> GetDirectDistributionSystems(this FamilyInstance familyInstance)
        {
            return familyInstance.MEPModel?.GetElectricalSystems().Where(item => item.SystemType == ElectricalSystemType.NurseCall);
        }

        public static int? GetBranchesMaxQty(this ElectricalSystem electricalSystem)
        {
            return electricalSystem.BaseEquipment?.get_Parameter(BuiltInParameter.RBS_ELEC_MAX_POLE_BREAKERS)?.AsInteger();
        }

        public static ElementId GetBranchPositionsParameter(this FamilyInstance familyInstance)
        {
            return familyInstance.get_Parameter(BuiltInParameter.ELEC_BRANCH_POSITIONS)?.AsElementId();
        }
    }
}
