using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    /// Compares placed components by their control identifier and diameter only, so two different
    /// instances count as equal when both values match.
    /// </summary>
    public class PAJHHHKHGCFHPIICONIKOPIDEKNOGGKJMFLI : IEqualityComparer<FamilyInstance>
    {
        public bool Equals(FamilyInstance familyInstance1,FamilyInstance familyInstance2)
        {
            int? inputElementControlIdFamily0 = FamilyInstanceTools.GetNumberOfPoles(familyInstance1);
            double? diameterFamily0 = FamilyInstanceTools.GetVoltage(familyInstance1);

            int? inputElementControlIdFamily1 = FamilyInstanceTools.GetNumberOfPoles(familyInstance2);
            double? diameterFamily1 = FamilyInstanceTools.GetVoltage(familyInstance2);

            // Nullable equality treats two missing values as equal, so two instances that both
            // lack an identifier and a diameter compare equal.
            return inputElementControlIdFamily0 == inputElementControlIdFamily1 && diameterFamily0 == diameterFamily1;
        }

        public int GetHashCode(FamilyInstance familyInstance)
        {
            int? inputElementControlId = FamilyInstanceTools.GetNumberOfPoles(familyInstance);
            double? diameter = FamilyInstanceTools.GetVoltage(familyInstance);

            // A missing value hashes as zero, and the sum keeps equal pairs on equal hashes, as a
            // hash set or Distinct needs.
            var hashCode = inputElementControlId.GetHashCode() + diameter.GetHashCode();

            return hashCode;
        }      
    }
}
