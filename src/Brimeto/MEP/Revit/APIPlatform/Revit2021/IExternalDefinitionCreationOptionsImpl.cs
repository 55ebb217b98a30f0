/*
 * Builds Revit ExternalDefinitionCreationOptions for a named parameter. It first converts the
 * adapter's parameter type into the Revit-side type that the options constructor accepts.
 */
using System;
using System.Text;
using Autodesk.Revit.DB;

// ReSharper disable CheckNamespace
namespace Brimeto.MEP.Revit.APIPlatform.Revit2021
// ReSharper restore CheckNamespace
{
    public class IExternalDefinitionCreationOptionsImpl : IExternalDefinitionCreationOptions
    {
        public Autodesk.Revit.DB.ExternalDefinitionCreationOptions Create(string name, AdaptedParameterType adaptedParameterType)
        {
            var parameterType = ForgeTypeIdToEnumConverter.Convert(adaptedParameterType);
            return new Autodesk.Revit.DB.ExternalDefinitionCreationOptions(name, parameterType);
        }
    }
}
