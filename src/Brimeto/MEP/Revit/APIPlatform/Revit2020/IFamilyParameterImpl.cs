/*
 * Returns a family parameter's display unit type as the adapted enum, cast by integer value with
 * no range check.
 */
using Brimeto.MEP.Adwienus.ApplicationLayer.Adapters;
using Autodesk.Revit.DB;

namespace Brimeto.MEP.Revit.APIPlatform.Revit2020
{
    /// <inheritdoc />
    public class IFamilyParameterImpl : IFamilyParameter
    {
        /// <inheritdoc />
        public AdaptedDisplayUnitType GetDisplayUnitType(FamilyParameter R)
        {
            return ForgeTypeIdToEnumConverter.Convert(R.DisplayUnitType);
        }
    }
}
