namespace Melvemex.Shared.General.TransferLayer.DictionarySystem
{
    /// <summary>
    /// The declared type of a property definition's value. Bool, Int, Date and GenericDTO are
    /// older names of Boolean, Int32, DateTime and DTO.
    /// </summary>
    public enum EDataType
    {
        String,
        Int32,
        Int = Int32,
        Double,
        Boolean,
        Bool = Boolean,
        DateTime,
        Date = DateTime,
        DictionaryId,
        XElement,
        DTO,
        GenericDTO = DTO,
        ModelPartReferenceCollection,
    }
}
