/*
 * Reports a Revit parameter's display unit by converting its unit type id into the adapter's
 * AdaptedDisplayUnitType enum.
 */
using Autodesk.Revit.DB;

// ReSharper disable CheckNamespace
namespace Brimeto.MEP.Revit.APIPlatform.Revit2021
// ReSharper restore CheckNamespace
{
    public class IParameterImpl : IParameter
    {
        public AdaptedDisplayUnitType GetDisplayUnitType(Autodesk.Revit.DB.Parameter parameter)
        {
            return ForgeTypeIdToEnumConverter.ConvertToDisplayUnitType(parameter.GetUnitTypeId());
        }
    }
}
