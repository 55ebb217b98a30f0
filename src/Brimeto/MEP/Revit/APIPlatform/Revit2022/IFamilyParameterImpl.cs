/*
 * Reports the display unit of a family parameter as the program's own enum. It reads the
 * parameter's unit ForgeTypeId and converts it.
 */
using Autodesk.Revit.DB;

namespace Brimeto.MEP.Revit.APIPlatform.Revit2022
{
    public class IFamilyParameterImpl : IFamilyParameter
    {
        /// <summary>
        /// Custom method
        /// </summary>
        /// <param name="familyParameter">Inherited Get</param>
        public AdaptedDisplayUnitType GetDisplayUnitType(Autodesk.Revit.DB.FamilyParameter familyParameter)
        {
            // The unit id is whatever Revit reports for this parameter; the converter alone
            // decides which enum value it becomes.
            var unitTypeId = familyParameter.GetUnitTypeId();
            return ForgeTypeIdToEnumConverter.AsAdaptedDisplayUnitType(unitTypeId);
        }

        public IFamilyParameterImpl()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }
    }
}
