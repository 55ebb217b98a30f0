/*
 * Event data that carries a list of filter parts, each pairing a tree-list column with a string
 * value. The list is created empty in the constructor and only its contents can change from
 * outside, so handlers add or read parts on the same list instance the event was raised with.
 */
using DevExpress.XtraTreeList.Columns;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
    public class FilterEventArgs : EventArgs
    {
        private List<FilterPart> lstFilterParts;

        public List<FilterPart> LstFilterParts
        {
            get
            {
                return lstFilterParts;
            }
            // Private so the list reference cannot be replaced after construction; callers still
            // add and remove entries on it.
            private set
            {
                lstFilterParts = value;
            }
        }

        public FilterEventArgs()
        {
            LstFilterParts = new List<FilterPart>();
        }

        public class FilterPart
        {
            private TreeListColumn treeListColumn;

            private string value;

            public TreeListColumn TreeListColumn
            {
                get
                {
                    return treeListColumn;
                }
                set
                {
                    treeListColumn = value;
                }
            }

            public string Value
            {
                get
                {
                    return this.value;
                }
                set
                {
                    this.value = value;
                }
            }
        }
    }
}
