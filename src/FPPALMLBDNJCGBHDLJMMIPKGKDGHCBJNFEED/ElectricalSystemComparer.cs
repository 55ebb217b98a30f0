/*
 * Orders electrical systems by base equipment element id, then by circuit number compared with
 * StringLogicalComparer.Default, normalizing both circuit numbers through the inherited Normalize
 * when that equipment's load classification parameter reads 3.
 */
namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    using Autodesk.Revit.DB;
    using Autodesk.Revit.DB.Electrical;

    using Melvemex.Shared.General;

    using System.Collections.Generic;

    public class ElectricalSystemComparer : TokenNormalizer, IComparer<ElectricalSystem>
    {
        public ElectricalSystemComparer()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }

        public int Compare(ElectricalSystem a, ElectricalSystem b)
        {
            // A null system sorts before any non-null one, and two nulls compare equal.
            if (a == null || b == null)
            {
                return a == null ? b == null ? 0 : -1 : 1;
            }

            var electricalEquipmentA = a.BaseEquipment;
            var electricalEquipmentB = b.BaseEquipment;

            // With neither system having base equipment, only circuit numbers decide.
            if (electricalEquipmentA == null && electricalEquipmentB == null)
            {
                return StringLogicalComparer.Default.Compare(a.CircuitNumber, b.CircuitNumber);
            }

            // A system without base equipment sorts before one that has it.
            if (electricalEquipmentA == null || electricalEquipmentB == null)
            {
                return electricalEquipmentA == null ? electricalEquipmentB == null ? 0 : -1 : 1;
            }

            // Different base equipment is ordered by element id, so circuits group by their
            // equipment.
            if (electricalEquipmentA.Id != electricalEquipmentB.Id)
            {
                return electricalEquipmentA.Id > electricalEquipmentB.Id ? 1 : -1;
            }

            var s1 = a.CircuitNumber;
            var s2 = b.CircuitNumber;

            var electricalLoadClassificationA = electricalEquipmentA.get_Parameter(BuiltInParameter.RBS_ELEC_LOAD_CLASSIFICATION);

            // A missing parameter counts as 0, so no normalization happens.
            int electricalLoadClassificationIdA = electricalLoadClassificationA != null ? electricalLoadClassificationA.AsInteger() : 0;

            const int ElectricalLoadClassificationId_EmergencyLighting = 3;

            // Only system a's equipment is read; both share it here because the ids matched above.
            if (electricalLoadClassificationIdA == ElectricalLoadClassificationId_EmergencyLighting)
            {
                Normalize(ref s1);
                Normalize(ref s2);
            }

            return StringLogicalComparer.Default.Compare(s1, s2);
        }
    }
}
