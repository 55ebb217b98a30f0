namespace Melvemex.Shared.General.TransferLayer.DictionarySystem
{
    /// <summary>
    /// One property of a class definition: its name, the type of its value, its kind (PropType)
    /// and a reference back to the class definition that holds it.
    /// </summary>
    public class DTOPropertyDefinition : DTO
    {
        public DTOPropertyDefinition(string name, EDataType dataType)
        {
            Name = name;
            DataType = dataType;
        }

        public string Name { get; }

        public EDataType DataType { get; }

        public int PropType { get; set; }

        public SoftDTOReference ClassDefinitionReference { get; set; }
    }
}
