using Autodesk.Revit.DB;
using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;
using Xunit;

namespace Tests.Circuits
{
    /// <summary>
    /// Fixtures go on one circuit only when their electrical data give the same voltage and pole
    /// count.
    /// </summary>
    public class CircuitGroupComparerTests
    {
        private static FamilyInstance Fixture(Document document, string electricalData)
        {
            var fixture = document.Add(new FamilyInstance());
            fixture.AddParameter(new InternalDefinition("Electrical Data", (BuiltInParameter)(-1114241)), StorageType.String, electricalData);
            return fixture;
        }

        [Fact]
        public void FixturesMatchOnVoltageAndPoles()
        {
            var document = new Document();
            var comparer = new PolesAndVoltageComparer();
            var first = Fixture(document, "230 205582/1-100 VA");
            var second = Fixture(document, "230 205582/1-60 VA");
            var threePhase = Fixture(document, "230 205582/3-100 VA");
            var otherVoltage = Fixture(document, "400 205582/1-100 VA");

            Assert.True(comparer.Equals(first, second));
            Assert.Equal(comparer.GetHashCode(first), comparer.GetHashCode(second));
            Assert.False(comparer.Equals(first, threePhase));
            Assert.False(comparer.Equals(first, otherVoltage));
        }

        [Fact]
        public void ElectricalDataWithoutPolesGivesNoVoltage()
        {
            var document = new Document();
            var comparer = new PolesAndVoltageComparer();

            Assert.False(comparer.Equals(Fixture(document, "230 205582/1-100 VA"), Fixture(document, "230 205582")));
        }
    }
}
