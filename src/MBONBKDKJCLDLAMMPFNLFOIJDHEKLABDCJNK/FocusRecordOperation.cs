/*
 * A tree-list node operation that focuses and expands the first visited node whose data record
 * equals a given record. Execute runs for each node, and CanContinueIteration ends the walk once a
 * match is found.
 */
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
    public class FocusRecordOperation<TRecord> : TreeListOperation where TRecord : class
    {
        private TRecord targetRecord;

        private bool found;

        public FocusRecordOperation(TRecord fShowRecord)
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            this.targetRecord = fShowRecord;
        }

        public override void Execute(TreeListNode node)
        {
            // Nodes whose record is null or not a TRecord are skipped.
            TRecord record = node.TreeList.GetDataRecordByNode(node) as TRecord;
            if (record == null)
            {
                return;
            }
            // Equals is used, so any equality override on TRecord decides the match.
            if (record.Equals(this.targetRecord))
            {
                node.TreeList.FocusedNode = node;
                node.Expanded = true;
                this.found = true;
            }
        }

        public override bool CanContinueIteration(TreeListNode node)
        {
            // found is never reset, so once it is set, the same instance stops any later walk at
            // once.
            return base.CanContinueIteration(node) && !this.found;
        }
    }
}
