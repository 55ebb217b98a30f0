/*
 * Tells whether a parameter definition comes from a given shared parameter by comparing GUIDs.
 */
using Autodesk.Revit.DB;
using SharedParameter = Parameters.SharedParameterDefinition;

namespace RevitExtensions
{
    public static class DefinitionExtensions
    {
        public static bool IsDefinitionFromSharedParameter(this Definition definition, SharedParameter sharedParameter)
        {
            // Only ExternalDefinition carries a GUID, so internal definitions always give false.
            return definition is ExternalDefinition extDef && extDef.GUID.Equals(sharedParameter.Guid);
        }
    }
}
