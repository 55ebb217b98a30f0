/*
 * Reports a family parameter's display unit by reading its unit type id and mapping it to the
 * adapter's AdaptedDisplayUnitType enum.
 */
using Autodesk.Revit.DB;

// ReSharper disable CheckNamespace
namespace Brimeto.MEP.Revit.APIPlatform.Revit2021
// ReSharper restore CheckNamespace
{
    public class IFamilyParameterImpl : IFamilyParameter
    {
        public AdaptedDisplayUnitType GetDisplayUnitType(Autodesk.Revit.DB.FamilyParameter familyParameter)
        {
            return ForgeTypeIdToEnumConverter.ConvertToDisplayUnitType(familyParameter.GetUnitTypeId());
        }
    }
}
