using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Callout.BL;
using DimensionStyles;
using Xunit;

namespace Tests.Start
{
    public class DimensionTypeTests
    {
        [Fact]
        public void ASettingIsWrittenAndReadBackAndAMissingOneReadsUndefined()
        {
            var document = new Document(new Application());
            var withParameters = document.Add(new DimensionType());
            withParameters.AddParameter(new InternalDefinition("Witness Line Control", (BuiltInParameter)(-1006432)), StorageType.Integer, 0);
            withParameters.AddParameter(new InternalDefinition("Color", (BuiltInParameter)(-1006304)), StorageType.Integer, 0);

            withParameters.SetWitnessLineControl(WitnessLineControlType.FixedToDimensionLine);
            withParameters.SetBelowTextColor(new Color(10, 20, 30));

            Assert.Equal(WitnessLineControlType.FixedToDimensionLine, withParameters.GetWitnessLineControl());
            Color color = withParameters.GetBelowTextColor();
            Assert.Equal((10, 20, 30), (color.Red, color.Green, color.Blue));
            Assert.Equal(WitnessLineControlType.Undefined, document.Add(new DimensionType()).GetWitnessLineControl());
        }
    }
}
