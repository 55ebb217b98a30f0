using System.Collections.Generic;
using Melvemex.Shared.General.TransferLayer.DictionarySystem;

namespace Melvemex.Shared.General.TransferLayer
{
    /// <summary>
    /// A record whose properties come from its class definition: one value per property
    /// definition, reached by index or by property name. Unset values are null.
    /// </summary>
    public class GenericDTO : DTO
    {
        private readonly object[] values;

        public GenericDTO(DTOClassDefinition classDefinition)
        {
            ClassDefinition = classDefinition;
            values = new object[classDefinition.PropertyDefinitions.Count];
        }

        public DTOClassDefinition ClassDefinition { get; }

        public int PropertyCount => values.Length;

        public DTOPropertyDefinition GetPropertyDefinition(int index) => ClassDefinition.PropertyDefinitions[index];

        public string GetPropertyName(int index) => GetPropertyDefinition(index).Name;

        /// <summary>
        /// The index of the named property, or -1 when the class has no property of that name.
        /// </summary>
        public int get_IndexOf(string name) => ClassDefinition.PropertyDefinitions.FindIndex(item => item.Name == name);

        public object get_Values(int index) => values[index];

        /// <summary>
        /// An unknown property name reads as null.
        /// </summary>
        public object get_Values(string name)
        {
            int index = get_IndexOf(name);
            return index < 0 ? null : values[index];
        }

        public void set_Values(int index, object value) => values[index] = value;

        /// <summary>
        /// Throws KeyNotFoundException for a property name the class does not have.
        /// </summary>
        public void set_Values(string name, object value)
        {
            int index = get_IndexOf(name);
            if (index < 0)
            {
                throw new KeyNotFoundException(name);
            }
            values[index] = value;
        }
    }
}
