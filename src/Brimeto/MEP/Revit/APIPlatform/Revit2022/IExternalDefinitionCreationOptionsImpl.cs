/*
 * Builds Revit options for creating a shared parameter definition from a name and the program's
 * own parameter-type enum.
 */
using Autodesk.Revit.DB;
using AdaptedExternalDefinitionCreationOptions = Autodesk.Revit.DB.ExternalDefinitionCreationOptions;

namespace Brimeto.MEP.Revit.APIPlatform.Revit2022
{
    public class IExternalDefinitionCreationOptionsImpl : IExternalDefinitionCreationOptions
    {
        /// <summary>
        /// Custom method
        /// </summary>
        /// <param name="name">Inherited</param>
        /// <param name="adaptedParameterType">Inherited</param>
        public Autodesk.Revit.DB.ExternalDefinitionCreationOptions Create(string name, AdaptedParameterType adaptedParameterType)
        {
            // The Revit constructor takes a ForgeTypeId, so the enum is converted first. The name
            // is passed through unchanged and is not checked here.
            var forgeParameterType = ForgeTypeIdToEnumConverter.GetForgeTypeId(adaptedParameterType);
            return new AdaptedExternalDefinitionCreationOptions(name, forgeParameterType);
        }

        public IExternalDefinitionCreationOptionsImpl()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }
    }
}
