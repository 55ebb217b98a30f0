using Melvemex.Shared.General.TransferLayer.DictionarySystem;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    /// The parameter override lookup under its obfuscated name: hands on to
    /// ParameterOverrideLookup.
    /// </summary>
    public class MBIDCADJABNFOGLOANNHMLLCNJMCEHJKAIJD
    {
        public static MBIDCADJABNFOGLOANNHMLLCNJMCEHJKAIJD Instance { get; } = new MBIDCADJABNFOGLOANNHMLLCNJMCEHJKAIJD();

        public string GECNMJLKLLLBJGBMKGGIELDBEIOOKPBDHNJK(DTOPropertyDefinition propertyDefinition) => ParameterOverrideLookup.Instance.GetParameterName(propertyDefinition);
    }
}
