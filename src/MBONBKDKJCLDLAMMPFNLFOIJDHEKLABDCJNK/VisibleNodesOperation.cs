/*
 * A tree-list node operation that collects one FilterDropDownItem, bound to the given column, for
 * each visited node that is visible, in the order the nodes are visited. The walk itself decides
 * which nodes are visited; this operation only filters by visibility.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using System.Windows.Forms;
using System.Collections.Generic;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
    public class VisibleNodesOperation : TreeListOperation
    {
        public VisibleNodesOperation(TreeListColumn column)
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            this.items = new List<FilterDropDownItem>();
            this.column = column;
        }

        public override void Execute(TreeListNode node)
        {
            if (node.Visible)
            {
                items.Add(new FilterDropDownItem(node, this.column));
            }
        }

        /// <summary>
        /// Returns the same list that Execute fills, so items added by further runs appear in it.
        /// </summary>
        public List<FilterDropDownItem> Result
        {
            get
            {
                return items;
            }
        }

        private readonly TreeListColumn column;

        private readonly List<FilterDropDownItem> items;
    }
}
