/*
 * Converts numbers between units and answers questions about units, with units named by the
 * program's own enums. Each method first turns its enum arguments into ForgeTypeIds and then calls
 * the matching UnitUtils method. GetUnitGroup also maps Revit's result back into an enum.
 */
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using AdaptedAPI = Autodesk.Revit.DB;

namespace Brimeto.MEP.Revit.APIPlatform.Revit2022
{
    public class IUnitUtilsImpl : IUnitUtils
    {
        /// <summary>
        /// Custom method
        /// </summary>
        /// <param name="value">Inherited</param>
        /// <param name="currentUnitType">Inherited</param>
        /// <param name="desiredUnitType">Inherited</param>
        public double Convert(double value, AdaptedDisplayUnitType currentUnitType, AdaptedDisplayUnitType desiredUnitType)
        {
            // Each end is converted separately. Converting between a unit and itself passes the
            // same ForgeTypeId twice.
            ForgeTypeId Forge_currentUnitType = ForgeTypeIdToEnumConverter.GetForgeTypeId(currentUnitType);
            ForgeTypeId Forge_desiredUnitType = ForgeTypeIdToEnumConverter.GetForgeTypeId(desiredUnitType);

            return UnitUtils.Convert(value, Forge_currentUnitType, Forge_desiredUnitType);
        }
        public double ConvertFromInternalUnits(double value, AdaptedDisplayUnitType displayUnitType)
        {
            var Forge_displayUnitType = ForgeTypeIdToEnumConverter.GetForgeTypeId(displayUnitType);
            // Revit's internal length unit is the foot. With a metres display unit, an internal
            // value of 1.0 comes back as 0.3048.
            return UnitUtils.ConvertFromInternalUnits(value, Forge_displayUnitType);
        }
        public double ConvertToInternalUnits(double value, AdaptedDisplayUnitType displayUnitType)
        {
            var Forge_displayUnitType = ForgeTypeIdToEnumConverter.GetForgeTypeId(displayUnitType);
            // This is the reverse of the method above: 0.3048 with a metres display unit becomes
            // 1.0 in internal feet.
            return UnitUtils.ConvertToInternalUnits(value, Forge_displayUnitType);
        }
        public AdaptedUnitGroup GetUnitGroup(AdaptedUnitType unitType)
        {
            var Forge_unitType = ForgeTypeIdToEnumConverter.GetForgeTypeId(unitType);
            // GetDiscipline gives the discipline ForgeTypeId of the spec, and the converter then
            // maps that id to the adapted group enum.
            return ForgeTypeIdToEnumConverter.AsAdaptedUnitGroup(UnitUtils.GetDiscipline(Forge_unitType));
        }
        public bool IsValidUnit(AdaptedUnitType unitType, AdaptedDisplayUnitType displayUnitType)
        {
            var Forge_displayUnitType = ForgeTypeIdToEnumConverter.GetForgeTypeId(displayUnitType);
            var Forge_unitType = ForgeTypeIdToEnumConverter.GetForgeTypeId(unitType);

            // The converted arguments go to IsValidUnit in the order spec first, then unit, which
            // is the reverse of how this method takes them.
            return UnitUtils.IsValidUnit(Forge_unitType, Forge_displayUnitType);
        }

        public IUnitUtilsImpl()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }
    }
}
