/*
 * Binds a stored column layout to a DevExpress TreeList column. Initialize attaches the column and
 * sets its image and caption, and also stores the tooltip. ApplyToColumn pushes the stored
 * position, visibility and width onto the column, while ReadFromColumn and StoreColumnWidth copy
 * the column's current values back. CreateMenuItem builds a check item that toggles visibility
 * through SetVisible. Initialize must run first, because ReadFromColumn, StoreColumnWidth and
 * CreateMenuItem dereference the column without a check and ApplyToColumn rejects a null one
 * through Guard.
 */
using System;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraTreeList.Columns;
using ExceptionHandlerFormPPSM = ExceptionHandling.ExceptionHandler;

namespace MainSwiRaCCreatingHydraulicCircuitR21.Classes_TreeList
{
    public class TreeListColumnHeader : ColumnHeaderBase
    {
        #region Instance variable

        protected TreeListColumn column;
        bool required;
        string tooltip;

        #endregion

        #region Instance properties

        public bool Required { get { return required; } }
        public string Tooltip { get { return tooltip; } private set { tooltip = value; } }

        #endregion

        #region General

        public void ApplyToColumn()
        {
            Guard.Instance.NotNull(column);
            column.VisibleIndex = this.position;
            column.Visible = Visible;
            column.Width = Width;
        }

        public TreeListColumn TreeListColumn()
        {
            return column;
        }

        public TreeListColumn GetColumn() => column;

        /// <summary>
        /// The reverse of ApplyToColumn: takes the column's place, visibility and width.
        /// </summary>
        public void ReadFromColumn()
        {
            this.position = column.VisibleIndex;
            Visible = column.Visible;
            Width = column.Width;
        }

        public void StoreColumnWidth()
        {
            this.Width = column.Width;
        }

        public void Initialize(TreeListColumn AColumn, int AImageIndex, string ATooltip, string ACaption, bool ARequired)
        {
            this.required = ARequired;
            this.column = AColumn;            
            this.column.ImageIndex = AImageIndex;
            this.column.Caption = ACaption;
            this.Tooltip = ATooltip;
        }

        public virtual void SetVisible(bool AVisible)
        {
            this.Visible = AVisible;
            // This also works before Initialize: the stored flag always changes, and the column is
            // updated only once one is attached.
            if (column != null)
            {
                column.Visible = AVisible;
            }            
        }
        #endregion

        #region DXPopupeMenu handling

        protected virtual void OnMenuItemClick(object sender, EventArgs e)
        {
            try
            {
                DXMenuCheckItem selectedItem = sender as DXMenuCheckItem;
                Guard.Instance.NotNull(selectedItem);
                SetVisible(selectedItem.Checked);
            }
            catch (Exception h)
            {
                // Errors, including a sender that is not a DXMenuCheckItem, go to the shared
                // exception handler instead of leaving the click event.
                ExceptionHandlerFormPPSM.HandleException(h);
            }
        }

        public ViewItemsMenuCheckItem CreateMenuItem()
        {
            ViewItemsMenuCheckItem viewItemsMenuCheckItem = new ViewItemsMenuCheckItem(Id);
            viewItemsMenuCheckItem.Caption = this.column.Caption;            
            viewItemsMenuCheckItem.Checked = this.column.Visible;            
            viewItemsMenuCheckItem.Enabled = !Required;
            // Tag carries this header to ViewItemsMenuCheckItem.CompareTo, which orders the menu
            // items by their columns.
            viewItemsMenuCheckItem.Tag = this;
            // Required columns get a disabled item with no click handler, so they cannot be hidden
            // from the menu.
            if (viewItemsMenuCheckItem.Enabled)
                viewItemsMenuCheckItem.Click += new EventHandler(OnMenuItemClick);
            return viewItemsMenuCheckItem;
        }

        #endregion

        #region Constructor

        public TreeListColumnHeader(): base()
        {
        }

        #endregion
    }
}
