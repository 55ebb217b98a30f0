using System;
using Autodesk.Revit.DB;
using EsdProperties;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Xunit;

namespace Tests.P8
{
    public class EsdPropertyStoreTests
    {
        [Fact]
        public void CollectionIsWrittenToTheInstanceAndReadBack()
        {
            var document = new Document();
            var instance = document.Add(new FamilyInstance());
            var store = new EsdPropertyInfoCollectionStore(instance);
            Assert.Null(store.Read());

            EsdPropertyInfoCollection collection = store.ReadOrCreate();
            collection.GetOrCreate("Width", new ElementId(7));
            store.Write(collection, NewTransaction.Required);

            EsdPropertyInfoCollection read = new EsdPropertyInfoCollectionStore(instance).Read();
            Assert.Equal(7, read.Get("Width", new ElementId(7)).EsdViewId.ViewId.IntegerValue);
            Assert.Null(read.Get("Width", new ElementId(8)));
        }

        [Fact]
        public void RecordWithoutViewServesAnyViewAndTakesTheFirstOneAsked()
        {
            var collection = new EsdPropertyInfoCollection(new System.Xml.Linq.XElement("EsdPropertyInfoCollection"));
            EsdPropertyInfo info = collection.GetOrCreate("Height", ElementId.InvalidElementId);
            Assert.Same(info, collection.Get("Height", new ElementId(3)));
            Assert.Same(info, collection.GetOrCreate("Height", new ElementId(3)));
            Assert.Equal(3, info.EsdViewId.ViewId.IntegerValue);
        }

        [Fact]
        public void ExceptionCollectorThrowsWhatItCollectedOnDispose()
        {
            var collector = new ExceptionCollector("Type", "Member");
            collector.Execute(new[] { "key", "value" }, () => throw new InvalidOperationException());
            Assert.Equal(5, collector.Execute(() => 5));
            var thrown = Assert.Throws<AggregateException>(() => collector.Dispose());
            Assert.Equal("value", thrown.InnerExceptions[0].Data["key"]);
        }
    }
}
