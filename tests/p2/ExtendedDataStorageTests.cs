using System;
using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.Extensions;
using Melvemex.Revit.ExtendedData;
using Melvemex.Revit.Utils.ExtendedData;
using Xunit;

namespace Tests.P2
{
    public class ExtendedDataStorageTests
    {
        [Fact]
        public void DataWrittenOnAnElementIsReadBackThroughItsSchema()
        {
            var element = new Element();
            Assert.Null(element.GetExtendedData());

            var data = element.GetOrCreateExtendedData();
            data.WriteAsString("frame", "abc");
            data.WriteAsDouble("number", 2.5);
            data.WriteAsInt("class", 3);
            data.WriteAsString("ids", "5,7");
            element.SetExtendedData(data);

            var read = new ExtendedDataStorage().GetExtendedData(element);
            Assert.Equal("abc", read.ReadAsString("frame"));
            Assert.Equal(2.5, read.ReadAsDouble("number"));
            Assert.Equal(3, read.ReadAsInt("class"));
            Assert.Equal(new[] { 5, 7 }, System.Linq.Enumerable.Select(read.GetElementIds("ids"), id => id.IntegerValue));
            Assert.Equal(ElementId.InvalidElementId, read.GetElementId("missing"));

            var schema = Autodesk.Revit.DB.ExtensibleStorage.Schema.Lookup(new Guid("4D2FB11C-8724-4B1B-9B89-5F4FD9ED0B9C"));
            Assert.Equal("Melvemex", schema.VendorId);
            Assert.Equal(read.ReadAsString("frame"), data.ReadAsString("frame"));
        }

        [Fact]
        public void NullArgumentsAreRejected()
        {
            var storage = new ExtendedDataStorage();
            Assert.Throws<ArgumentNullException>(() => storage.GetExtendedData(null));
            Assert.Throws<ArgumentNullException>(() => storage.SetExtendedData(new Element(), null));
        }
    }
}
