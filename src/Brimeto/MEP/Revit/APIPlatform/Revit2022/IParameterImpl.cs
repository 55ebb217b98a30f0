/*
 * Reports a Revit parameter's display unit as the program's own enum. It reads the parameter's
 * unit ForgeTypeId and converts it, in the same way as the family-parameter and format-options
 * getters in this document.
 */
using Autodesk.Revit.DB;

namespace Brimeto.MEP.Revit.APIPlatform.Revit2022
{
    public class IParameterImpl : IParameter
    {
        /// <summary>
        /// Custom method
        /// </summary>
        /// <param name="parameter">Inherited Get</param>
        public AdaptedDisplayUnitType GetDisplayUnitType(Autodesk.Revit.DB.Parameter parameter)
        {
            var unitTypeId = parameter.GetUnitTypeId();
            return ForgeTypeIdToEnumConverter.AsAdaptedDisplayUnitType(unitTypeId);
        }

        public IParameterImpl()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }
    }
}
