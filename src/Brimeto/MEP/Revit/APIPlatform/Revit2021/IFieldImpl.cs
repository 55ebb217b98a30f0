/*
 * Reports the unit type of an extensible-storage schema field by mapping the field's spec type id
 * into the adapter's AdaptedUnitType enum.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

// ReSharper disable CheckNamespace
namespace Brimeto.MEP.Revit.APIPlatform.Revit2021
// ReSharper restore CheckNamespace
{
    public class IFieldImpl : IField
    {
        public AdaptedUnitType GetUnitType(Autodesk.Revit.DB.ExtensibleStorage.Field field)
        {
            return ForgeTypeIdToEnumConverter.ConvertToUnitType(field.GetSpecTypeId());
        }
    }
}
