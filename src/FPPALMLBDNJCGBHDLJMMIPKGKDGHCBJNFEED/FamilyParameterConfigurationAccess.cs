using FamilyParameterSystem;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.Shared.General.TransferLayer.DictionarySystem;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    /// The family parameter configuration: hands on to
    /// FamilyParameterConfiguration.
    /// </summary>
    public class FamilyParameterConfigurationAccess
    {
        public static FamilyParameterConfigurationAccess Instance { get; } = new FamilyParameterConfigurationAccess();

        public bool IsPropertyWithoutCorrespondingParameterOrPanelCircuit(DTOPropertyDefinition property, bool resolveName, bool includeLocation) =>
            FamilyParameterConfiguration.Instance.IsPropertyWithoutCorrespondingParameterOrPanelCircuit(property, resolveName, includeLocation);

        public ParameterIdentification GetParameterIdentification(string name) => FamilyParameterConfiguration.Instance.GetParameterIdentification(name);

        public bool IsFamilySymbolParameter(ParameterIdentification parameter) => FamilyParameterConfiguration.Instance.IsFamilySymbolParameter(parameter);

        public bool IsNotSharedParameter(ParameterIdentification parameter) => FamilyParameterConfiguration.Instance.IsNotSharedParameter(parameter);
    }
}
