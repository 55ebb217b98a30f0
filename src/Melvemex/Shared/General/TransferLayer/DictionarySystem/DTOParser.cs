namespace Melvemex.Shared.General.TransferLayer.DictionarySystem
{
    /// <summary>
    /// Reads a record's values by property name.
    /// </summary>
    public static class DTOParser
    {
        /// <summary>
        /// Null when the record's class has no such property or the value is unset.
        /// </summary>
        public static object GetValue(GenericDTO dto, string propertyName)
        {
            return dto.get_Values(propertyName);
        }
    }
}
