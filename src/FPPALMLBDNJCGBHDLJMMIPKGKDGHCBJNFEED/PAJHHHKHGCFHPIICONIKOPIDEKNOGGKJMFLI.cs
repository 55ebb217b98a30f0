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
            int? inputElementControlIdFamily0 = OFENMIFMEIOBNHIFDDPBACIFAOEGJKNAFPLL.CDPJDCCKFGIJHDALJJKIPAJPMEDPLCFKBIOM(familyInstance1);
            double? diameterFamily0 = OFENMIFMEIOBNHIFDDPBACIFAOEGJKNAFPLL.FGNIIGEIECKIJEJFKMDMEAEGHKICBFLFCLNO(familyInstance1);

            int? inputElementControlIdFamily1 = OFENMIFMEIOBNHIFDDPBACIFAOEGJKNAFPLL.CDPJDCCKFGIJHDALJJKIPAJPMEDPLCFKBIOM(familyInstance2);
            double? diameterFamily1 = OFENMIFMEIOBNHIFDDPBACIFAOEGJKNAFPLL.FGNIIGEIECKIJEJFKMDMEAEGHKICBFLFCLNO(familyInstance2);

            // Nullable equality treats two missing values as equal, so two instances that both
            // lack an identifier and a diameter compare equal.
            return inputElementControlIdFamily0 == inputElementControlIdFamily1 && diameterFamily0 == diameterFamily1;
        }

        public int GetHashCode(FamilyInstance familyInstance)
        {
            int? inputElementControlId = OFENMIFMEIOBNHIFDDPBACIFAOEGJKNAFPLL.CDPJDCCKFGIJHDALJJKIPAJPMEDPLCFKBIOM(familyInstance);
            double? diameter = OFENMIFMEIOBNHIFDDPBACIFAOEGJKNAFPLL.FGNIIGEIECKIJEJFKMDMEAEGHKICBFLFCLNO(familyInstance);

            // A missing value hashes as zero, and the sum keeps equal pairs on equal hashes, as a
            // hash set or Distinct needs.
            var hashCode = inputElementControlId.GetHashCode() + diameter.GetHashCode();

            return hashCode;
        }      
    }
}
