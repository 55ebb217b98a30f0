/*
 * Reads a Definition's unit type and parameter type and returns them as adapted enums with the
 * same integer values.
 */
using Autodesk.Revit.DB;
using Brimeto.MEP.Adwienus.ApplicationLayer.Adapters;

namespace Brimeto.MEP.Revit.APIPlatform.Revit2020
{
    /// <inheritdoc />
    public class IDefinitionImpl : IDefinition
    {
        /// <inheritdoc />
        public AdaptedUnitType GetUnitType(Definition R)
        {
            // This direction is a plain cast, so any Revit value passes through, even one the
            // adapted enum does not name.
            return ForgeTypeIdToEnumConverter.Convert(R.UnitType);
        }

        /// <inheritdoc />
        public AdaptedParameterType GetParameterType(Definition R)
        {
            return ForgeTypeIdToEnumConverter.Convert(R.ParameterType);
        }
    }
}
