/*
 * Wraps a TreeListColumnHeader as a list entry whose text is the column caption, and disables the
 * entry when the header is marked required.
 */
using DevExpress.XtraTreeList.Columns;

namespace MainSwiRaCCreatingHydraulicCircuitR21.Classes_TreeList
{
    public class ColumnHeaderListItem : ListItemBase
    {
        private TreeListColumnHeader columnHeader;
        public TreeListColumnHeader ColumnHeader
        {
            get
            {
                Guard.Instance.NotNull(columnHeader);
                return columnHeader;
            }
            set { columnHeader = value; }
        }

        public ColumnHeaderListItem(TreeListColumnHeader ColumnHeader)
        {            
            this.columnHeader = ColumnHeader;
            // A null header throws here because Required is read without a check.
            if (this.columnHeader.Required)
                Enabled = false;
        }

        public override string ToString()
        {
            // Falls back to an empty string once the header has been set to null.
            string result = string.Empty;
            if (columnHeader != null)
                result = columnHeader.TreeListColumn().Caption;
            return result;
        }
    }
}
