using Autodesk.Revit.DB;
using Melvemex.SwitchRangeConfigurator.Shared.Constants;

namespace Melvemex.SwitchRangeConfigurator.Revit.Symbols
{
    /// <summary>
    /// The parameter lookup for family types: hands on to Revit.Parameters.ParameterLookup.
    /// </summary>
    public static class ParameterLookup
    {
        public static Parameter ReferencesFor(FamilySymbol familySymbol, StringId name)
        {
            return Parameters.ParameterLookup.ReferencesFor(familySymbol, name);
        }
    }
}
