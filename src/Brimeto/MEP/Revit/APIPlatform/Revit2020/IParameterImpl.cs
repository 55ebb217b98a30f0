/*
 * Returns a parameter's DisplayUnitType as the adapted enum, cast by integer value with no range
 * check.
 */
using Autodesk.Revit.DB;
using Brimeto.MEP.Adwienus.ApplicationLayer.Adapters;

namespace Brimeto.MEP.Revit.APIPlatform.Revit2020
{
    /// <inheritdoc />
    public class IParameterImpl : IParameter
    {
        /// <inheritdoc />
        public AdaptedDisplayUnitType GetDisplayUnitType(Parameter R)
        {
            return ForgeTypeIdToEnumConverter.Convert(R.DisplayUnitType);
        }
    }
}
