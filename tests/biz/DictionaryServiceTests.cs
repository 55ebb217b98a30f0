using System.Linq;
using DictionaryServices;
using Melvemex.Shared.General.BusinessLayer.DictionarySystem;
using Melvemex.Shared.General.TransferLayer.DictionarySystem;
using Xunit;

namespace Tests.Biz
{
    public class DictionaryServiceTests
    {
        /// <summary>
        /// The dictionary service reads the store once per process, so every test that needs the
        /// Electrical dictionary puts in this one, once.
        /// </summary>
        internal static void EnsureElectricalDictionary()
        {
            lock (typeof(DictionaryServiceTests))
            {
                if (inserted)
                {
                    return;
                }
                var baseClass = new DTOClassDefinition("Device", new[] { new DTOPropertyDefinition("Name", EDataType.String) }) { Id = 71 };
                var derived = new DTOClassDefinition("Socket", new[] { new DTOPropertyDefinition("Power", EDataType.Double) }) { Id = 72, BaseClassDefinition = new SoftDTOReference(baseClass) };
                var dictionary = new DTODictionary { Name = "Electrical" };
                dictionary.ClassDefinitionCollection.Add(baseClass);
                dictionary.ClassDefinitionCollection.Add(derived);
                dictionary.ClassDefinitionCollection.Add(new DTOClassDefinition("Resistor", new[] { new DTOPropertyDefinition("Resistance", EDataType.Double) }) { Id = 73 });
                BLDictionaryManager.instance().UpdateOrInsert(dictionary);
                inserted = true;
            }
        }

        private static bool inserted;

        [Fact]
        public void PropertiesOfAClassComeAfterThoseOfItsBaseClass()
        {
            EnsureElectricalDictionary();

            var names = DictionaryService.Instance.GetPropertyDefinitions("socket").Select(item => item.Name);

            Assert.Equal(new[] { "Name", "Power" }, names);
        }

        [Fact]
        public void AClassThatIsItsOwnGroupGetsItsPropertiesOnce()
        {
            EnsureElectricalDictionary();

            var names = DictionaryService.Instance.GetPropertyDefinitions("Resistor").Select(item => item.Name);

            Assert.Equal(new[] { "Resistance" }, names);
        }
    }
}
