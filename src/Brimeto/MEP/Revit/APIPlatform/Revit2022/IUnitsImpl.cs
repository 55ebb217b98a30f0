/*
 * Gets and sets the format options that a Revit Units object holds for one unit type. The type is
 * named by the program's own enum and converted to a ForgeTypeId first.
 */
using Autodesk.Revit.DB;

namespace Brimeto.MEP.Revit.APIPlatform.Revit2022
{
    public class IUnitsImpl : IUnits
    {
        /// <summary>
        /// Custom method
        /// </summary>
        /// <param name="units">Inherited</param>
        /// <param name="unitType">Inherited</param>
        public FormatOptions GetFormatOptions(Units units, AdaptedUnitType unitType)
        {
            ForgeTypeId Forge_unitType = ForgeTypeIdToEnumConverter.GetForgeTypeId(unitType);
            // The options returned are the ones Units holds for that converted spec.
            return units.GetFormatOptions(Forge_unitType);
        }
        /// <summary>
        /// Custom method
        /// </summary>
        /// <param name="units">Inherited</param>
        /// <param name="unitType">Inherited</param>
        /// <param name="formatOptions">Inherited</param>
        public void SetFormatOptions(Units units, AdaptedUnitType unitType, FormatOptions formatOptions)
        {
            var Forge_unitType = ForgeTypeIdToEnumConverter.GetForgeTypeId(unitType);
            // This updates only the Units object passed in. Nothing here writes that object to a
            // document.
            units.SetFormatOptions(Forge_unitType, formatOptions);
        }

        public IUnitsImpl()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }
    }
}
