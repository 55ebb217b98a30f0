namespace Melvemex.Shared.General.TransferLayer.DictionarySystem
{
    /// <summary>
    /// The name a property definition is known by in the parameter lists: its own name, as the
    /// dictionaries loaded carry the names the code uses.
    /// </summary>
    public class DtoPropertyNameResolver
    {
        public static DtoPropertyNameResolver Instance { get; } = new DtoPropertyNameResolver();

        public string GetPropertyName(DTOPropertyDefinition property)
        {
            return property.Name;
        }
    }
}
