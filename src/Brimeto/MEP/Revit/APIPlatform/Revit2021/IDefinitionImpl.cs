/*
 * Answers unit-type and parameter-type questions about a Revit Definition. It reads the
 * definition's Revit-side type information and maps it into the adapter's enums through
 * ForgeTypeIdToEnumConverter.
 */
using System;
using System.Text;
using Autodesk.Revit.DB;

// ReSharper disable CheckNamespace
namespace Brimeto.MEP.Revit.APIPlatform.Revit2021
// ReSharper restore CheckNamespace
{
    public class IDefinitionImpl : IDefinition
    {
        public AdaptedUnitType GetUnitType(Autodesk.Revit.DB.Definition definition)
        {
            // The unit type is derived from the spec type id, while GetParameterType reads the
            // ParameterType property instead.
            return ForgeTypeIdToEnumConverter.ConvertToUnitType(definition.GetSpecTypeId());
        }

        public AdaptedParameterType GetParameterType(Autodesk.Revit.DB.Definition definition)
        {
            return ForgeTypeIdToEnumConverter.Convert(definition.ParameterType);
        }
    }
}
