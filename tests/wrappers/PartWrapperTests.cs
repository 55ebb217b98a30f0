using System;
using Autodesk.Revit.DB;
using EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF;
using FNMDAHNGFEHOHAKFBMMPNFKJCCCMHALFOIGL;
using HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE;
using Xunit;

namespace Tests.Wrappers
{
    public class PartWrapperTests
    {
        /// <summary>Link records as the parts carry them: every part reads as the given kind.</summary>
        private class Kind : ISwitchRangeLinkReader
        {
            private readonly string kind;
            public Kind(int id) { kind = id.ToString(); }
            public string ReadPartKind(FamilyInstance familyInstance) => kind;
            public bool LacksOwnLinkRecord(FamilyInstance familyInstance) => false;
            public int ReadCoverClass(FamilyInstance familyInstance) => 0;
            public string[] ReadCoverIds(FamilyInstance familyInstance) => null;
            public double ReadElementNumber(FamilyInstance familyInstance) => 0;
            public string[] ReadFloorProbeIds(FamilyInstance familyInstance) => null;
            public string ReadFrameId(FamilyInstance familyInstance) => null;
            public string[] ReadInsertIds(FamilyInstance familyInstance) => null;
            public string[] ReadJunctionBoxIds(FamilyInstance familyInstance) => null;
            public string ReadParentJunctionBoxId(FamilyInstance familyInstance) => null;
            public string[] ReadMountingPlateIds(FamilyInstance familyInstance) => null;
            public string ReadRecordedUniqueId(FamilyInstance familyInstance) => null;
            public int ReadExtrusionNumber(FamilyInstance familyInstance) => 0;
            public string[] ReadSpoutIds(FamilyInstance familyInstance) => null;
            public Version ReadWriterVersion(FamilyInstance familyInstance) => null;
        }

        private const int Extrusion = 236298, Frame = 236124, Box = 234220;

        private static FamilyInstance AddPart(Document document, string name, double x = 0)
        {
            var family = document.Add(new Family { Name = name });
            var symbol = document.Add(new FamilySymbol { Family = family, Name = name });
            var instance = document.Add(new FamilyInstance { Symbol = symbol, Location = new LocationPoint(new XYZ(x, 0, 0)) });
            instance.AddParameter(new InternalDefinition(PartNumberingKeys.DHDOJEMNGEBDMOGBMPPJDAMAFPCGLKDONOCC.Name, (BuiltInParameter)(-1)), StorageType.Integer, 0);
            return instance;
        }

        private static Parameter Shared(Element element, Parameters.SharedParameterDefinition definition, StorageType type, object value)
            => element.AddParameter(new ExternalDefinition(definition.Name, definition.Guid), type, value);

        [Fact]
        public void PartWritesItsNumber()
        {
            var document = new Document();
            var extrusion = new SwitchExtrusion(AddPart(document, "Extrusion"), new Kind(Extrusion));

            extrusion.SetElementNumber(3);

            Assert.Equal(3, extrusion.FamilyInstance.LookupParameter(PartNumberingKeys.DHDOJEMNGEBDMOGBMPPJDAMAFPCGLKDONOCC.Name).AsInteger());
            Assert.False(document.IsModifiable);
        }

        [Fact]
        public void LampSymbolWritesItsParametersInMillimetres()
        {
            var document = new Document();
            var symbol = AddPart(document, "Lamp").Symbol;
            var width = symbol.AddParameter(new InternalDefinition(LampTypeKeys.OENEAANAODAIHNELANCPPOFIDOOAEBNECCPE.Name, (BuiltInParameter)(-2)), StorageType.Double, 0.0);
            var code = Shared(symbol, SwitchRangeSharedParameters.LJAPDBANKFKBPIGOHJNMNJGNALBOONCIOFDB, StorageType.String, null);
            var lamp = new SwitchFrameSymbol(symbol);

            lamp.OAOEIMAIIJCGEMBANMJMOCLLNBLILHGAHBOD(609.6);
            lamp.OMHIGBBCGKOJOKMOPEBOKHOJGHAIPALCONIL("L1");

            Assert.Equal(2.0, width.AsDouble(), 9);
            Assert.Equal(609.6, lamp.FLCHPPNJGGPBCKMOANGDIBAPBDPAFOIGONBF(), 9);
            Assert.Equal("L1", code.AsString());
        }

        [Fact]
        public void FrameWritesGangWidthThicknessAndFallsBackTo71()
        {
            var document = new Document();
            var instance = AddPart(document, "Frame");
            var thickness = Shared(instance, SwitchRangeSharedParameters.NFBIGBKBFIJOJJDEIFMPCBIOFAGOLGGIEDML, StorageType.Double, 0.0);
            var frame = new SwitchFrame(instance, new Kind(Frame), new RangeBoxGeometry());

            frame.SetFrameGangWidthThickness(304.8);

            Assert.Equal(71, frame.FrameGangWidthThickness);
            Assert.Equal(1.0, thickness.AsDouble(), 9);
        }

        private static SwitchJunctionBox AddBox(Document document, double x, double size)
        {
            var instance = AddPart(document, "Box", x);
            Shared(instance.Symbol, SwitchRangeSharedParameters.NFBIGBKBFIJOJJDEIFMPCBIOFAGOLGGIEDML, StorageType.Double, size);
            return new SwitchJunctionBox(instance, new Kind(Box), XYZ.Zero, 1, 1.0);
        }

        [Fact]
        public void JunctionBoxMeasuresItsDistanceAndMatchesWithinTolerance()
        {
            var document = new Document();
            var near = AddBox(document, 1.0, 0.2);
            var same = AddBox(document, -1.0, 0.2);
            var far = AddBox(document, 2.0, 0.2);
            var larger = AddBox(document, 1.0, 0.3);

            Assert.Equal(304.8, near.Distance, 9);
            Assert.True(near.Matches(same));
            Assert.False(near.Matches(far));
            Assert.False(near.Matches(larger));
        }

        [Fact]
        public void ExtrusionsMatchOnlyWithEqualNumbersAndSameKind()
        {
            var document = new Document();
            var one = new SwitchExtrusion(AddPart(document, "Extrusion"), new Kind(Extrusion)) { ExtrusionNumber = 1 };
            var other = new SwitchExtrusion(AddPart(document, "Extrusion"), new Kind(Extrusion)) { ExtrusionNumber = 1 };
            var frame = new SwitchFrame(AddPart(document, "Extrusion"), new Kind(Frame), new RangeBoxGeometry());

            Assert.True(one.Matches(other));
            other.ExtrusionNumber = 2;
            Assert.False(one.Matches(other));
            Assert.False(one.Matches(frame));
        }

        [Fact]
        public void PartsWithDifferentCodesDoNotMatch()
        {
            var document = new Document();
            var one = new SwitchExtrusion(AddPart(document, "Extrusion"), new Kind(Extrusion));
            var other = new SwitchExtrusion(AddPart(document, "Extrusion"), new Kind(Extrusion));
            Shared(one.FamilyInstance.Symbol, SwitchRangeSharedParameters.LJAPDBANKFKBPIGOHJNMNJGNALBOONCIOFDB, StorageType.String, "A");
            Shared(other.FamilyInstance.Symbol, SwitchRangeSharedParameters.LJAPDBANKFKBPIGOHJNMNJGNALBOONCIOFDB, StorageType.String, "B");

            Assert.False(one.Matches(other));
        }

        [Fact]
        public void JunctionBoxRejectsFewerThanOneElement()
        {
            var document = new Document();
            Assert.Throws<ArgumentOutOfRangeException>(() => new SwitchJunctionBox(AddPart(document, "Box"), new Kind(Box), XYZ.Zero, 0.5, 1.0));
        }
    }
}
