using System.Collections.Generic;
using DevExpress.XtraTreeList;
using MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK;
using SwiRaC.Controls;
using Xunit;

namespace Tests.P6
{
    public class SortOrderMoverTests
    {
        public class Row : SortOrderMover<Row>.SortableItem
        {
            public override void VirtualTreeGetCellValue(VirtualTreeGetCellValueInfo info) { }
            public override void VirtualTreeGetChildNodes(VirtualTreeGetChildNodesInfo info) { }
            public override void VirtualTreeSetCellValue(VirtualTreeSetCellValueInfo info) { }
        }

        [Fact]
        public void SelectedRowMovesDownOnePlace()
        {
            var first = new Row { SortOrder = 1 };
            var rows = new List<Row> { first, new Row { SortOrder = 2 }, new Row { SortOrder = 3 } };
            using (var tree = new ExtendedTreeList())
            {
                tree.DataSource = rows;
                tree.Selection.Add(tree.Nodes[0]);

                SortOrderMover<Row>.MoveSelection(tree, true);
            }

            Assert.Equal(2, first.SortOrder);
            Assert.Same(first, rows[1]);
        }
    }
}
