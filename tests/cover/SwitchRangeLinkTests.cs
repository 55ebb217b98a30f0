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
            var links = new MGICCAMAACJGCAIEKAMFAOOLPBGCAOGLDMHN(new ExtendedDataStorage());
            var frame = new SwitchFrame(AddPart(document, "Frame", 0), links, new RangeBoxGeometry());
            var boxInstance = AddPart(document, "Box", 1.0);
            boxInstance.Symbol.AddParameter(new ExternalDefinition(PHBCGGKOMHDGJBODFAHJNMCNFDLIGFOHHLKF.NFBIGBKBFIJOJJDEIFMPCBIOFAGOLGGIEDML.Name, PHBCGGKOMHDGJBODFAHJNMCNFDLIGFOHHLKF.NFBIGBKBFIJOJJDEIFMPCBIOFAGOLGGIEDML.Guid), StorageType.Double, 0.2);
            var range = new LFCJPAOMLPJNNLNEBMNADFDOLOCHJOIIGBKL(frame);
            var box = new PCKAEKBEGEBDHLDGKBIHIJJEPBKDNFLCPAML(boxInstance, links, XYZ.Zero, 1, 1.0);
            range.JunctionBoxFamilyInstances.Add(box);
            Assert.False(box.IsValid);

            using (var transaction = new Transaction(document, "write"))
            {
                transaction.Start();
                links.Write(range);
                transaction.Commit();
            }

            Assert.Equal(new[] { boxInstance.UniqueId }, links.ANKJBIFAGAHECOJIBOLGCMLPPOALPKIGKLGD(frame.FamilyInstance));
            Assert.True(box.IsValid);
            Assert.True(frame.IsValid);
            Assert.True(range.IsValid);
            Assert.Same(box, range.ICICFHCNOCFMDPCOCJIHCDPCFIHCCKBIOFNB(box.Distance + 0.005));
            Assert.Null(range.ICICFHCNOCFMDPCOCJIHCDPCFIHCCKBIOFNB(box.Distance + 0.02));
        }
    }
}
