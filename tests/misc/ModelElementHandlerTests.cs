using System.Collections.Generic;
using DorriZo.Handlers;
using Melvemex.MiriNor.EL.BL.ModelSystem;
using Xunit;

namespace Tests.Misc
{
    /// <summary>
    /// A model element part's property definitions are listed in index order.
    /// </summary>
    public class ModelElementHandlerTests
    {
        private class Property : IPropertyInfo { }

        private class Part : IELModelPart
        {
            public readonly List<IPropertyInfo> Properties = new List<IPropertyInfo> { new Property(), new Property() };

            public void GetPropertyCount(ref int count) => count = Properties.Count;

            public void GetPropertyInfoAndName(int index, ref string name, ref IPropertyInfo propertyInfo) => propertyInfo = Properties[index];

            public void AddNewPropertyInfo(string name, ref IPropertyInfo propertyInfo) { }
        }

        [Fact]
        public void ListsThePartsPropertiesInIndexOrder()
        {
            var part = new Part();

            Assert.Equal(part.Properties, part.GetPropertys());
        }

        [Fact]
        public void AddingAPropertyThePartDoesNotMakeFails()
        {
            Assert.ThrowsAny<System.Exception>(() => new Part().AddProperty("P"));
        }
    }
}
