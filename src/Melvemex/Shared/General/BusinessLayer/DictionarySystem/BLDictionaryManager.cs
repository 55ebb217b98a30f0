using Melvemex.Shared.General.BusinessLayer.ObjectManager;
using Melvemex.Shared.General.TransferLayer;
using Melvemex.Shared.General.TransferLayer.DictionarySystem;

namespace Melvemex.Shared.General.BusinessLayer.DictionarySystem
{
    /// <summary>
    /// The dictionaries, each with its class definitions and theirs with their property
    /// definitions.
    /// </summary>
    public class BLDictionaryManager : BLTableManager<DTODictionary>
    {
        private static BLDictionaryManager _instance;

        public static BLDictionaryManager instance()
        {
            return _instance ?? (_instance = new BLDictionaryManager());
        }

        public void GetWithClassDefinitionsWithPropertyDefinitions(DTOCollection dictionaries)
        {
            foreach (DTO dictionary in Select(item => true).List)
            {
                dictionaries.Add(dictionary);
            }
        }
    }
}
