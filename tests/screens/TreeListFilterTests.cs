using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using TreeListFiltering;
using Xunit;

namespace Tests.Screens
{
    [Collection("WinForms")]
    public class TreeListFilterTests
    {
        private class Controller : TreeListFilterPopupController
        {
            public FilterPopupForm Popup;

            public Controller(FilterableTreeList treeList) : base(treeList) { }

            protected override FilterPopupForm CreatePopupForm() => Popup = base.CreatePopupForm();

            public void Choose(Func<FilterItem, bool> which)
            {
                ListBox list = Popup.FilterItemsListBox;
                list.SelectedItem = list.Items.Cast<FilterItem>().First(which);
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { EventArgs.Empty });
            }
        }

        [Fact]
        public void ChosenValueHidesTheOtherNodesAndShowAllBringsThemBack()
        {
            using (var form = new Form())
            {
                var tree = new FilterableTreeList();
                form.Controls.Add(tree);
                TreeListColumn column = tree.Columns.Add();
                column.FieldName = "Gangs";
                column.Visible = true;
                TreeListNode one = tree.AppendNode(new object[] { 1 }, null);
                TreeListNode two = tree.AppendNode(new object[] { 2 }, null);
                tree.AppendNode(new object[] { 2 }, null);
                var controller = new Controller(tree);

                controller.ShowFilterPopup(column, new Rectangle(0, 0, 100, 20));
                Assert.Equal(2, controller.Popup.FilterItemsListBox.Items.Cast<FilterItem>().Count(item => Equals(item.Value, 2) || Equals(item.Value, 1)));
                controller.Choose(item => Equals(item.Value, 2));
                Assert.False(one.Visible);
                Assert.True(two.Visible);
                Assert.Equal(FilterConditionEnum.Equal, tree.ColumnFilterConditions.Single().Condition);

                controller.ShowFilterPopup(column, new Rectangle(0, 0, 100, 20));
                controller.Choose(item => item is ShowAllFilterItem);
                Assert.True(one.Visible);
                Assert.Empty(tree.ColumnFilterConditions);
            }
        }
    }
}
