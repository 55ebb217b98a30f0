/*
 * Gives the unit type of an extensible-storage schema field as the program's own enum by
 * converting the field's spec ForgeTypeId.
 */
using Autodesk.Revit.DB.ExtensibleStorage;

namespace Brimeto.MEP.Revit.APIPlatform.Revit2022
{
    public class IFieldImpl : IField
    {
        /// <summary>
        /// Custom method
        /// </summary>
        /// <param name="field">Inherited</param>
        public AdaptedUnitType GetUnitType(Autodesk.Revit.DB.ExtensibleStorage.Field field)
        {
            return ForgeTypeIdToEnumConverter.AsAdaptedUnitType(field.GetSpecTypeId());
        }

        public IFieldImpl()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }
    }
}
