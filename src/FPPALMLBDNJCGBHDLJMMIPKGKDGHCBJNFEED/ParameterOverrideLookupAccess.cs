using Melvemex.Shared.General.TransferLayer.DictionarySystem;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    /// The parameter override lookup: hands on to
    /// ParameterOverrideLookup.
    /// </summary>
    public class ParameterOverrideLookupAccess
    {
        public static ParameterOverrideLookupAccess Instance { get; } = new ParameterOverrideLookupAccess();

        public string GetParameterName(DTOPropertyDefinition propertyDefinition) => ParameterOverrideLookup.Instance.GetParameterName(propertyDefinition);
    }
}
