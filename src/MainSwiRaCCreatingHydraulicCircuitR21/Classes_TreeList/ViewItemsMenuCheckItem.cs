/*
 * A menu check item that keeps a column header id and sorts by the order of the grid columns.
 */
using System;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraTreeList.Columns;

namespace MainSwiRaCCreatingHydraulicCircuitR21.Classes_TreeList
{
    public class ViewItemsMenuCheckItem : DXMenuCheckItem, System.IComparable<ViewItemsMenuCheckItem>
    {
        #region Instance variable

        string columnHeaderId;

        #endregion

        #region Instance properties

        public string ColumnHeaderId { get { return this.columnHeaderId; } }

        #endregion

        #region IComparable implementation

        /// <summary>
        /// A null other throws NullReferenceException when its Tag is read.
        /// </summary>
        public int CompareTo(ViewItemsMenuCheckItem other)
        {
            // When both Tags hold a TreeListColumnHeader, items are ordered by the columns'
            // AbsoluteIndex, and a column not attached to a TreeList sorts after an attached one.
            // For example, indexes 2 and 5 give -1, and a detached column compared with an
            // attached one gives 1. Any other Tag makes the two items compare equal.
            if (this.Tag is TreeListColumnHeader && other.Tag is TreeListColumnHeader)
            {
                TreeListColumn thisColumn = (this.Tag as TreeListColumnHeader).TreeListColumn();
                TreeListColumn otherColumn = (other.Tag as TreeListColumnHeader).TreeListColumn();
                if (thisColumn.TreeList == null && otherColumn.TreeList == null)
                    return 0;
                if (thisColumn.TreeList == null)
                    return 1;
                if (otherColumn.TreeList == null)
                    return -1;

                return thisColumn.AbsoluteIndex.CompareTo(otherColumn.AbsoluteIndex);
            }
            return 0;
        }

        #endregion

        #region Constructor

        public ViewItemsMenuCheckItem(string AColumnHeaderId): base()
        {
            columnHeaderId = string.Empty;          
            columnHeaderId = AColumnHeaderId;
        }

        #endregion
    }
}
