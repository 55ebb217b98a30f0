using Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem;
using ParameterDefinitions;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    /// Names the DTO properties and parameters are known by: the description property is the one
    /// mapped to Revit's description; the two parameters that every class's overrides name are
    /// shared parameters of the add-in.
    /// </summary>
    public static partial class DictionaryNames
    {
        public static class PropertyNames
        {
            public const string DESCRIPTION = RevitParameter.DESCRIPTION;
        }

        public static class OverrideParameters
        {
            public static readonly SharedParameter JLJLABHACIOCLBHDCJILMCILGMMGIJLIIICO = new SharedParameter(nameof(JLJLABHACIOCLBHDCJILMCILGMMGIJLIIICO));
            public static readonly SharedParameter GGCFPMOMGNIOFLGOLDOOLFHIMNNOHHOLBNNH = new SharedParameter(nameof(GGCFPMOMGNIOFLGOLDOOLFHIMNNOHHOLBNNH));
        }
    }
}
