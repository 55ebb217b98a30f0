using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FilterSystem;
using Melvemex.BLFramework.General.UserinterfaceLayer.Base.Dialogs.ListControl.Filter;
using Melvemex.Shared.General.UserinterfaceLayer.General;
using Xunit;

namespace Tests.P2
{
    public class FilterFormTests
    {
        private sealed class SwitchRow : FilterForm
        {
            protected override void MapList()
            {
                ObjectProperties["Switch"] = new Dictionary<string, Type> { { "Name", typeof(string) }, { "Gangs", typeof(int) }, { "Mounted", typeof(bool) } };
            }

            protected override void GetComparisonOperatorSubList(string objectProperty, ref List<FilterActionItem> operators)
            {
                operators = FilterActionItem.All.Where(item => item.FilterAction != GeneralFilterActionEnum.Min).ToList();
            }

            public TextBox Value1Box => txtValue1;
            public TextBox Value2Box => txtValue2;
            public CheckBox NotBox => chkNot;
            public ComboBox Fixed => CmbFixedList;
            public ComboBox Action => cmbAction;
        }

        [Fact]
        public void RowFollowsTheChosenPropertyAndComparison()
        {
            var row = new SwitchRow { FilterItem = new FilterItem() };
            row.UpdateForm(false);
            Assert.Equal("Switch", row.FilterItem.ObjectType);
            Assert.Equal("Name", row.FilterItem.ObjectProperty);
            Assert.Equal(GeneralFilterDataTypeEnum.String, row.FilterItem.DataType.DataType);
            Assert.Equal(GeneralFilterActionEnum.Equal, row.FilterItem.Action.FilterAction);
            Assert.True(row.Value1Box.Enabled);
            Assert.False(row.Value2Box.Enabled);

            row.FilterItem.ObjectProperty = "Gangs";
            row.FilterItem.Action = FilterActionItem.Get(GeneralFilterActionEnum.Between);
            row.UpdateForm(false);
            Assert.Equal(GeneralFilterDataTypeEnum.Integer, row.FilterItem.DataType.DataType);
            Assert.True(row.Value2Box.Enabled);
            var key = new KeyPressEventArgs('a');
            row.Value1_KeyPress(row.Value1Box, key);
            Assert.Equal('\0', key.KeyChar);
            row.Value1Box.Text = "3";
            Assert.Equal(3, row.FilterItem.Value1);

            row.FilterItem.ObjectProperty = "Mounted";
            row.UpdateForm(false);
            Assert.False(row.NotBox.Enabled);
            Assert.True(row.Fixed.Enabled);
            Assert.Equal(2, row.Fixed.Items.Count);

            object deleted = null;
            row.add_Delete((s, e) => deleted = s);
            row.OnDelete(null, EventArgs.Empty);
            Assert.Same(row.FilterItem, deleted);
        }

        [Fact]
        public void ComparisonsShowTheirText()
        {
            var row = new SwitchRow { FilterItem = new FilterItem() };
            row.UpdateForm(false);

            Assert.Equal(FilterActionItem.GetDescription(GeneralFilterActionEnum.Equal), row.Action.GetItemText(row.Action.SelectedItem));
        }
    }
}
