using DRAVEVIO.SrcDotNet.CAD;
using MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK;
using Xunit;

namespace Tests.P3
{
    public class AcadColorEditTests
    {
        [Fact]
        public void ColourPickerListsByLayerAndTheStandardColoursAndSelectsByColourNumber()
        {
            using (var edit = new AcadColorEdit())
            {
                edit.Properties.ByLayer = true;
                edit.Properties.StandardAcadColors = true;
                var colours = SAcadColors.Instance.DirectAcadColors;
                Assert.Equal(1 + colours.Count, edit.Properties.Items.Count);
                Assert.Same(SAcadColors.Instance.ByLayer, edit.Properties.Items[0].Value);

                edit.SelectColor(colours[4]);
                Assert.Equal(5, edit.SelectedIndex);
            }
        }
    }
}
