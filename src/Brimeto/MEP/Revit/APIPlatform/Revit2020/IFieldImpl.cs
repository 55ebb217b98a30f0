/*
 * Returns an extensible-storage Field's UnitType as the adapted enum, cast by number with no range
 * check.
 */
using Autodesk.Revit.DB.ExtensibleStorage;
using Brimeto.MEP.Adwienus.ApplicationLayer.Adapters;

namespace Brimeto.MEP.Revit.APIPlatform.Revit2020
{
    /// <inheritdoc />
    public class IFieldImpl : IField
    {
        /// <inheritdoc />
        public AdaptedUnitType GetUnitType(Field R)
        {
            return ForgeTypeIdToEnumConverter.Convert(R.UnitType);
        }
    }
}
