using FamilyParameterSystem;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.Shared.General.TransferLayer.DictionarySystem;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    /// The family parameter configuration under its obfuscated name: hands on to
    /// FamilyParameterConfiguration.
    /// </summary>
    public class GMFIAEJMBLGFHKDFBJMNPIFNIDDEHNDFLCFF
    {
        public static GMFIAEJMBLGFHKDFBJMNPIFNIDDEHNDFLCFF Instance { get; } = new GMFIAEJMBLGFHKDFBJMNPIFNIDDEHNDFLCFF();

        public bool NJGFCDMILOFAAGEEPJJAIKBGELANNBGBBDNB(DTOPropertyDefinition property, bool resolveName, bool includeLocation) =>
            FamilyParameterConfiguration.Instance.IsPropertyWithoutCorrespondingParameterOrPanelCircuit(property, resolveName, includeLocation);

        public ParameterIdentification IMFAGDHJENLIKMMJFANAADBABMBKCHAKDHGH(string name) => FamilyParameterConfiguration.Instance.GetParameterIdentification(name);

        public bool JMNNFHPFHNJGIACBOOCHAIJMHNKNLPGLPJEB(ParameterIdentification parameter) => FamilyParameterConfiguration.Instance.IsFamilySymbolParameter(parameter);

        public bool GKECAGGDGCCCKIACIDAEDCECOKEPKAGJBGEJ(ParameterIdentification parameter) => FamilyParameterConfiguration.Instance.IsNotSharedParameter(parameter);
    }
}
