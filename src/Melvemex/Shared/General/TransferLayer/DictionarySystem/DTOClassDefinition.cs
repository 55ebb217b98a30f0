using System.Collections.Generic;

namespace Melvemex.Shared.General.TransferLayer.DictionarySystem
{
    /// <summary>
    /// A named class of records and its property definitions, in index order. Each property
    /// definition is pointed back at this class. A derived class names its base class.
    /// </summary>
    public class DTOClassDefinition : DTO
    {
        public DTOClassDefinition(string name, IEnumerable<DTOPropertyDefinition> propertyDefinitions)
        {
            Name = name;
            PropertyDefinitions = new List<DTOPropertyDefinition>(propertyDefinitions);
            PropertyDefinitions.ForEach(item => item.ClassDefinitionReference = new SoftDTOReference(this));
        }

        public string Name { get; }

        public List<DTOPropertyDefinition> PropertyDefinitions { get; }

        public SoftDTOReference BaseClassDefinition { get; set; }

        public DTOCollection PropertyDefinitionCollection
        {
            get
            {
                var result = new DTOCollection();
                PropertyDefinitions.ForEach(result.Add);
                return result;
            }
        }
    }
}
