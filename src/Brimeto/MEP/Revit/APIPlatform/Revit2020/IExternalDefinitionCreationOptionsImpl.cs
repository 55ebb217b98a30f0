/*
 * Builds Revit ExternalDefinitionCreationOptions from a name and an adapted parameter type.
 */
using Brimeto.MEP.Adwienus.ApplicationLayer.Adapters;
using Autodesk.Revit.DB;

namespace Brimeto.MEP.Revit.APIPlatform.Revit2020
{
    /// <inheritdoc />
    public class IExternalDefinitionCreationOptionsImpl : IExternalDefinitionCreationOptions
    {
        /// <inheritdoc />
        public ExternalDefinitionCreationOptions Create(string name, AdaptedParameterType adaptedParameterType)
        {
            // An undefined adapted value becomes ParameterType.Invalid, and the constructor
            // receives it as is.
            var paramType = ForgeTypeIdToEnumConverter.Convert(adaptedParameterType);
            return new ExternalDefinitionCreationOptions(name, paramType);
        }
    }
}
