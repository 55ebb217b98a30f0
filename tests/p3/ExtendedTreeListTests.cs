using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK;
using Xunit;

namespace Tests.P3
{
    public class ExtendedTreeListTests
    {
        private class FilteredTree : ExtendedTreeList
        {
            public ColumnFilterPopup Popup;

            protected override ColumnFilterPopup CreateColumnFilterPopup()
            {
                return Popup = base.CreateColumnFilterPopup();
            }

            public void Press(Keys keys) => OnKeyDown(new KeyEventArgs(keys));
        }

        [Fact]
        public void ValuePickedInTheColumnFilterHidesOtherRowsAndGraysTheWayThere()
        {
            using (var tree = new FilteredTree { ColumnFiltering = true })
            {
                tree.Columns.AddField("Kind");
                tree.Columns.AddField("Name");
                TreeListNode panel = tree.AppendNode(new object[] { "Panel", "P1" }, null);
                TreeListNode circuit = tree.AppendNode(new object[] { "Circuit", "C1" }, panel);
                TreeListNode socket = tree.AppendNode(new object[] { "Socket", "S1" }, panel);
                TreeListNode other = tree.AppendNode(new object[] { "Panel", "P2" }, null);

                FilterDropDownForm dropDown = tree.Popup.ShowFilterPopup(tree.Columns[0], new Rectangle(0, 0, 10, 10));
                var list = (ListBoxControl)dropDown.Controls[0];
                Assert.Equal(new[] { "Circuit", "Panel", "Socket" }, new[] { list.Items[0].ToString(), list.Items[1].ToString(), list.Items[2].ToString() });
                Assert.Same(tree.Columns[0], tree.Popup.FilterShowingColumn);

                list.SelectedIndex = 2;

                Assert.Null(tree.Popup.FilterShowingColumn);
                Assert.True(tree.ColumnFilterConditions.ContainsColumn(tree.Columns[0]));
                Assert.True(socket.Visible);
                Assert.True(panel.Visible);
                Assert.False(circuit.Visible);
                Assert.False(other.Visible);
                Assert.Equal(new[] { panel }, tree.FilteredVisibleNodes);

                tree.ColumnFilterConditions.Clear();
                Assert.True(other.Visible && circuit.Visible);
                Assert.Empty(tree.FilteredVisibleNodes);
            }
        }

        [Fact]
        public void FilterPanelShowsTheActiveFilterBelowTheRowsAndHidesWithoutOne()
        {
            using (var form = new Form { ClientSize = new Size(300, 200) })
            {
                var tree = new ExtendedTreeList { ColumnFiltering = true, Dock = DockStyle.Fill, Parent = form };
                tree.Columns.AddField("Kind");
                tree.AppendNode(new object[] { "Panel" }, null);
                form.Show();
                PanelControl panel = tree.Controls.OfType<PanelControl>().Single();

                _ = tree.ViewInfo;
                Assert.False(panel.Visible);

                tree.ColumnFilterConditions.Add(new ColumnFilterCondition(tree.Columns[0], "Panel", "Panel"));
                _ = tree.ViewInfo;
                Assert.True(panel.Visible);
                Assert.Equal(tree.ClientSize.Height, panel.Bottom);
                Assert.True(panel.Top > tree.ViewInfo.RowsInfo.Cast<DevExpress.XtraTreeList.ViewInfo.RowInfo>().First().Bounds.Bottom);
                Assert.Equal(tree.ColumnFilterConditions.ToString(), panel.Controls.OfType<LabelControl>().Single().Text);
            }
        }

        [Fact]
        public void FilteredRowsThatJustFitScrollToALastRowWhollyAboveTheFilterPanel()
        {
            using (var form = new Form())
            {
                var tree = new FilteredTree { ColumnFiltering = true, Dock = DockStyle.Fill, Parent = form };
                // Header and 21 rows fill the client exactly, so the rows fit only while no panel is shown.
                form.ClientSize = new Size(300, tree.Font.Height + 8 + 21 * (tree.Font.Height + 4));
                tree.Columns.AddField("Kind");
                TreeListNode last = null;
                for (int i = 0; i < 30; i++)
                {
                    TreeListNode node = tree.AppendNode(new object[] { i % 10 < 7 ? "Panel" : "Other" }, null);
                    last = i % 10 < 7 ? node : last;
                }
                form.Show();

                tree.ColumnFilterConditions.Add(new ColumnFilterCondition(tree.Columns[0], "Panel", "Panel"));
                _ = tree.ViewInfo;
                PanelControl panel = tree.Controls.OfType<PanelControl>().Single();

                // As opened, then shrunk to some 12 rows, then enlarged to a little more than the header and the 21 rows.
                int fit = form.ClientSize.Height;
                foreach (int height in new[] { fit, tree.Font.Height + 8 + 12 * (tree.Font.Height + 4), fit + 3 })
                {
                    form.ClientSize = new Size(300, height);
                    Assert.True(tree.Controls.OfType<System.Windows.Forms.VScrollBar>().Single().Visible);
                    tree.Press(Keys.Control | Keys.End);
                    Assert.Same(last, tree.FocusedNode);
                    Assert.True(tree.ViewInfo.RowsInfo[last].Bounds.Bottom <= panel.Top);
                }
            }
        }
    }
}
