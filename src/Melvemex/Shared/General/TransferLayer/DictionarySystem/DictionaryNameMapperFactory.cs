namespace Melvemex.Shared.General.TransferLayer.DictionarySystem
{
    /// <summary>
    /// Gives the name mapper for the dictionaries loaded. They carry the names the code uses, so a
    /// name maps to itself.
    /// </summary>
    public static class DictionaryNameMapperFactory
    {
        public static IDictionaryNameMapper CreateInstance()
        {
            return new SameNameMapper();
        }

        private class SameNameMapper : IDictionaryNameMapper
        {
            public string MapClassName(string className) => className;
        }
    }
}
