using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Xunit;

namespace Tests.Lang
{
    public class FilterConditionDialogTests
    {
        [Fact]
        public void OffersTheSingleValueConditionsAndWantsAValue()
        {
            using (var dialog = new SwiRaC.FilterConditionDialog())
            {
                dialog.Show();
                GroupBox group = dialog.Controls.OfType<GroupBox>().Single();
                ComboBox conditions = group.Controls.OfType<ComboBox>().Single();
                Button ok = dialog.Controls.OfType<Button>().Single(item => item.DialogResult == DialogResult.OK);
                Assert.Equal(new[] { "TopMax", "BottomMax", "Equal", "NotEqual", "Less", "LessOrEqual", "Greater", "GreaterOrEqual" }, ((List<KeyValuePair<FilterConditionEnum, string>>)conditions.DataSource).Select(item => item.Key.ToString()));
                Assert.False(ok.Enabled);
                group.Controls.OfType<TextBox>().Single().Text = "5";
                Assert.True(ok.Enabled);
                Assert.Equal(FilterConditionEnum.TopMax, conditions.SelectedValue);
            }
        }
    }
}
