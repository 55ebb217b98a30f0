using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    /// Compares placed components by their pole count and voltage only, so two different
    /// instances count as equal when both values match.
    /// </summary>
    public class PolesAndVoltageComparer : IEqualityComparer<FamilyInstance>
    {
        public bool Equals(FamilyInstance familyInstance1,FamilyInstance familyInstance2)
        {
            int? poleCount1 = FamilyInstanceTools.GetNumberOfPoles(familyInstance1);
            double? voltage1 = FamilyInstanceTools.GetVoltage(familyInstance1);

            int? poleCount2 = FamilyInstanceTools.GetNumberOfPoles(familyInstance2);
            double? voltage2 = FamilyInstanceTools.GetVoltage(familyInstance2);

            // Nullable equality treats two missing values as equal, so two instances that both
            // lack a pole count and a voltage compare equal.
            return poleCount1 == poleCount2 && voltage1 == voltage2;
        }

        public int GetHashCode(FamilyInstance familyInstance)
        {
            int? poleCount = FamilyInstanceTools.GetNumberOfPoles(familyInstance);
            double? voltage = FamilyInstanceTools.GetVoltage(familyInstance);

            // A missing value hashes as zero, and the sum keeps equal pairs on equal hashes, as a
            // hash set or Distinct needs.
            var hashCode = poleCount.GetHashCode() + voltage.GetHashCode();

            return hashCode;
        }      
    }
}
