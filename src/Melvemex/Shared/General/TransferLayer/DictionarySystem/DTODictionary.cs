namespace Melvemex.Shared.General.TransferLayer.DictionarySystem
{
    /// <summary>
    /// A named dictionary: the class definitions it holds.
    /// </summary>
    public class DTODictionary : DTO
    {
        public string Name { get; set; }

        public DTOCollection ClassDefinitionCollection { get; } = new DTOCollection();
    }
}
