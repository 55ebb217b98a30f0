using System.Linq;
using DictionaryServices;
using Melvemex.Shared.General.BusinessLayer.DictionarySystem;
using Melvemex.Shared.General.TransferLayer.DictionarySystem;
using Xunit;

namespace Tests.Biz
{
    public class DictionaryServiceTests
    {
        [Fact]
        public void PropertiesOfAClassComeAfterThoseOfItsBaseClass()
        {
            var baseClass = new DTOClassDefinition("Device", new[] { new DTOPropertyDefinition("Name", EDataType.String) }) { Id = 71 };
            var derived = new DTOClassDefinition("Luminaire", new[] { new DTOPropertyDefinition("Power", EDataType.Double) }) { Id = 72, BaseClassDefinition = new SoftDTOReference(baseClass) };
            var dictionary = new DTODictionary { Name = "Electrical" };
            dictionary.ClassDefinitionCollection.Add(baseClass);
            dictionary.ClassDefinitionCollection.Add(derived);
            BLDictionaryManager.instance().UpdateOrInsert(dictionary);

            var names = DictionaryService.Instance.GetPropertyDefinitions("luminaire").Select(item => item.Name);

            Assert.Equal(new[] { "Name", "Power" }, names);
        }
    }
}
