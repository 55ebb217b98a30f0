namespace Melvemex.Shared.General.TransferLayer.DictionarySystem
{
    /// <summary>
    /// A reference that holds the referenced record itself.
    /// </summary>
    public class SoftDTOReference
    {
        public SoftDTOReference(DTO dtoInstance)
        {
            DTOInstance = dtoInstance;
        }

        public DTO DTOInstance { get; }

        public int Id => DTOInstance.Id;
    }
}
