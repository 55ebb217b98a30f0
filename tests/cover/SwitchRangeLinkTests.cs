using Autodesk.Revit.DB;
using EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF;
using FNMDAHNGFEHOHAKFBMMPNFKJCCCMHALFOIGL;
using HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE;
using Melvemex.Revit.ExtendedData;
using Xunit;

namespace Tests.Cover
{
    public class SwitchRangeLinkTests
    {
        private static FamilyInstance AddPart(Document document, string name, double x)
        {
            var family = document.Add(new Family { Name = name });
            var symbol = document.Add(new FamilySymbol { Family = family, Name = name });
            return document.Add(new FamilyInstance { Symbol = symbol, Location = new LocationPoint(new XYZ(x, 0, 0)) });
        }

        [Fact]
        public void RangeWritesItsPartLinksAndFindsThemAgainByDistance()
        {
            var document = new Document();
            var links = new SwitchRangeLinkRecords(new ExtendedDataStorage());
            var frame = new SwitchFrame(AddPart(document, "Frame", 0), links, new RangeBoxGeometry());
            var range = new SwitchRangeSubComponents(frame);
            var boxInstances = new[] { AddPart(document, "Box", 1.0), AddPart(document, "Box", 2.0) };
            foreach (var instance in boxInstances)
            {
                instance.Symbol.AddParameter(new ExternalDefinition(SwitchRangeSharedParameters.NFBIGBKBFIJOJJDEIFMPCBIOFAGOLGGIEDML.Name, SwitchRangeSharedParameters.NFBIGBKBFIJOJJDEIFMPCBIOFAGOLGGIEDML.Guid), StorageType.Double, 0.2);
                range.JunctionBoxFamilyInstances.Add(new SwitchJunctionBox(instance, links, XYZ.Zero, 1, instance == boxInstances[0] ? 1.0 : 2.0));
            }
            var box = range.JunctionBoxFamilyInstances[0];
            Assert.False(box.IsValid);

            using (var transaction = new Transaction(document, "write"))
            {
                transaction.Start();
                links.Write(range);
                transaction.Commit();
            }

            Assert.Equal(new[] { boxInstances[0].UniqueId, boxInstances[1].UniqueId }, links.ReadJunctionBoxIds(frame.FamilyInstance));
            Assert.True(box.IsValid);
            Assert.True(frame.IsValid);
            Assert.True(range.IsValid);
            Assert.Same(box, range.GetJunctionBoxFamilyInstanceByDistance(box.Distance + 0.005));
            Assert.Null(range.GetJunctionBoxFamilyInstanceByDistance(box.Distance + 0.02));
        }

        [Fact]
        public void RangeWithAnUnlinkedJunctionBoxIsInvalid()
        {
            var document = new Document();
            var links = new SwitchRangeLinkRecords(new ExtendedDataStorage());
            var frame = new SwitchFrame(AddPart(document, "Frame", 0), links, new RangeBoxGeometry());
            var range = new SwitchRangeSubComponents(frame);
            using (var transaction = new Transaction(document, "write"))
            {
                transaction.Start();
                links.Write(range);
                transaction.Commit();
            }
            var instance = AddPart(document, "Box", 1.0);
            range.JunctionBoxFamilyInstances.Add(new SwitchJunctionBox(instance, links, XYZ.Zero, 1, 1.0));

            Assert.True(frame.IsValid);
            Assert.False(range.JunctionBoxFamilyInstances[0].IsValid);
            Assert.False(range.IsValid);
        }
    }
}
