using System.Collections.Generic;
using DictionaryServices;
using Melvemex.Shared.General.TransferLayer.DictionarySystem;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    /// The dictionary service: hands on to DictionaryService.
    /// </summary>
    public class DictionaryServiceAccess
    {
        public static DictionaryServiceAccess Instance { get; } = new DictionaryServiceAccess();

        public DTODictionary ELDictionary => DictionaryService.Instance.ELDictionary;

        public DTOClassDefinition GetClassDefinition(string name) => DictionaryService.Instance.GetClassDefinition(name);

        public DTOClassDefinition GetClassDefinition(int id) => DictionaryService.Instance.GetClassDefinition(id);

        public List<DTOPropertyDefinition> GetPropertyDefinitions(DTOClassDefinition classDefinition) => DictionaryService.Instance.GetPropertyDefinitions(classDefinition);

        public List<DTOClassDefinition> GetClassHierarchy(DTOClassDefinition classDefinition) => DictionaryService.Instance.GetClassHierarchy(classDefinition);
    }
}
