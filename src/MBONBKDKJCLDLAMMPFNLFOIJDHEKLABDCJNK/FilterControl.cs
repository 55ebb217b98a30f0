/*
 * A row-based filter bar for a DevExpress TreeList: each row pairs a column combo box with a text
 * box, and the tree shows only nodes whose value in every filled-in row's column contains that
 * row's text, ignoring case. Assigning TreeList subscribes to its FilterNode and NodesReloaded
 * events, and assigning TreeListColumns fills every row's combo box. Edits to a row run
 * ApplyFilter, which re-filters the tree and raises FilterChanged with one part per row.
 * NrOfFilters drives the table's row count, and UpdateRows keeps row styles, control height and
 * FilterRow objects in step with it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK {
    public partial class FilterControl : UserControl {
        /// <summary>
        /// One entry per created row; the list is only ever grown, so after UpdateRows it holds at
        /// least tblpFilter.RowCount entries.
        /// </summary>
        private List<FilterRow> filterRows;
        private TreeList treeList;
        private List<TreeListColumn> treeListColumns;
        /// <summary>
        /// Lazily filled cache of TreeListColumns filtered by IsColumnForComboBox; set to null
        /// whenever the columns or the tree list change so it is rebuilt.
        /// </summary>
        private List<TreeListColumn> comboBoxColumns;

        /// <summary>
        /// The default of 1 matches the RowCount set in InitializeComponent.
        /// </summary>
        [Category("Melvemex")]
        [Description("The number of filters")]
        [DefaultValue(1)]
        public int NrOfFilters {
            get {
                return this.tblpFilter.RowCount;
            }
            set {
                // Lowering the value reduces the table rows but keeps existing FilterRow objects
                // in filterRows.
                this.tblpFilter.RowCount = value;
                this.UpdateRows();
            }
        }

        public TreeList TreeList {
            get {
                return treeList;
            }
            set {
                // Skipping an unchanged assignment avoids detaching and re-attaching the same
                // handlers.
                if(treeList != value) {
                    TreeList oldTreeList = treeList;
                    treeList = value;
                    OnTreeListChanged(oldTreeList, treeList);
                }
            }
        }

        public List<TreeListColumn> TreeListColumns {
            get {
                return treeListColumns;
            }
            set {
                if(treeListColumns != value) {
                    treeListColumns = value;
                    this.OnTreeListColumnsChanged();
                }
            }
        }

        private List<TreeListColumn> TreeListColumnsForComboBox {
            get {
                // Stays null while TreeListColumns is null, so callers must check for null.
                if(comboBoxColumns == null && TreeListColumns != null) {
                    comboBoxColumns = TreeListColumns.FindAll(
                        IsColumnForComboBox);
                }
                return comboBoxColumns;
            }
        }

        public FilterControl() {
            filterRows = new List<FilterRow>();

            // InitializeComponent sets tblpFilter.RowCount directly rather than through
            // NrOfFilters, so UpdateRows has to be called here to create the first row; it needs
            // tblpFilter, hence this order.
            this.InitializeComponent();

            this.UpdateRows();
        }

        private void OnTreeListColumnsChanged() {
            comboBoxColumns = null;

            int index = 0;
            filterRows.ForEach(item => FillColumnComboBox(item.cmbFilterColumn, index++));

            // Setting each Text raises TextChanged, which runs ApplyFilter with the cleared
            // values.
            filterRows.ForEach(item => item.tbxFilterValue.Text = string.Empty);
        }

        private void OnTreeListChanged(TreeList oldTreeList, TreeList newTreeList) {
            // Remove event handler
            if(oldTreeList != null) {
                oldTreeList.FilterNode -= this.TreeList_FilterNode;
                oldTreeList.NodesReloaded -= this.TreeList_NodesReloaded;
            }

            // The cache depends on which tree is attached, because IsColumnForComboBox checks
            // membership in treeList.Columns.
            comboBoxColumns = null;

            int index = 0;
            filterRows.ForEach(item => FillColumnComboBox(item.cmbFilterColumn, index++));

            // Add event handler
            if(newTreeList != null) {
                newTreeList.FilterNode += this.TreeList_FilterNode;
                newTreeList.NodesReloaded += this.TreeList_NodesReloaded;
                // Filtering is switched on for the new tree so that its FilterNodes pass reaches
                // TreeList_FilterNode.
                newTreeList.OptionsBehavior.EnableFiltering = true;
            }
        }

        /// <summary>
        /// Refills one combo box from the cached column list, keeping the previous selection if
        /// there was one; otherwise row N selects the Nth column, so with three columns rows 0, 1
        /// and 2 start on different columns and row 3 starts with no selection (-1). Selection
        /// changes made here can raise SelectedValueChanged and so run ApplyFilter.
        /// </summary>
        private void FillColumnComboBox(ComboBox comboBox, int index) {
            // Remember selection
            TreeListColumn selectedColumn = comboBox.SelectedItem as TreeListColumn;

            comboBox.Items.Clear();

            if(TreeListColumnsForComboBox != null) {
                comboBox.Items.AddRange(TreeListColumnsForComboBox.ToArray());
            }

            if(selectedColumn != null) {
                comboBox.SelectedItem = selectedColumn;
            } else {
                comboBox.SelectedIndex = comboBox.Items.Count > index ? index : -1;
            }
        }

        /// <summary>
        /// A node stays visible only if every row that has both a column and non-blank trimmed text
        /// finds that text inside the node's value; for example the filter "ab" matches "CAB",
        /// while a null value hides the node.
        /// </summary>
        private void TreeList_FilterNode(object sender, FilterNodeEventArgs e) {
            try {
                bool visible = true;
                for(int i = 0; i < NrOfFilters; i++) {
                    TreeListColumn column = filterRows[i].cmbFilterColumn.SelectedItem as TreeListColumn;
                    string filterValue = filterRows[i].tbxFilterValue.Text.Trim();

                    if(column != null && !string.IsNullOrEmpty(filterValue)) {
                        object value = e.Node.GetValue(column);
                        visible &= (value != null && value.ToString().IndexOf(filterValue, StringComparison.OrdinalIgnoreCase) >= 0);
                    }
                }

                e.Node.Visible = visible;
                // Marking the event handled makes the tree use the visibility set here.
                e.Handled = true;
            } catch(Exception ex) {
                ExceptionHandler.Handle(ex);
            }
        }

        private void tbxFilterValue_TextChanged(object sender, EventArgs e) {
            try {
                this.ApplyFilter();
            } catch(Exception ex) {
                ExceptionHandler.Handle(ex);
            }
        }

        private void cmbFilterColumn_SelectedValueChanged(object sender, EventArgs e) {
            try {
                this.ApplyFilter();
            } catch(Exception ex) {
                ExceptionHandler.Handle(ex);
            }
        }

        /// <summary>
        /// Does nothing until a tree list is attached.
        /// </summary>
        private void FilterNodes() {
            if(treeList != null) {
                treeList.FilterNodes();
            }
        }

        private void ApplyFilter() {
            this.FilterNodes();

            // The delegate is copied to a local before the null check so a handler removed in
            // between cannot cause a null call.
            FilterChangedEventHandler handler = FilterChanged;
            if(handler != null) {
                FilterEventArgs args = new FilterEventArgs();

                // Reports every FilterRow, including rows without a selected column (null
                // TreeListColumn) or with empty text.
                filterRows.ForEach(item => args.LstFilterParts.Add(new FilterEventArgs.FilterPart {
                    TreeListColumn = item.cmbFilterColumn.SelectedItem as TreeListColumn,
                    Value = item.tbxFilterValue.Text.Trim()
                }));

                handler(this, args);
            }
        }

        /// <summary>
        /// Rebuilds row styles as equal integer percentages (3 rows give 33 each) and sets the
        /// control height to 25 pixels per row plus 2, e.g. 52 for two rows; with zero rows no
        /// style is added and the height is 2.
        /// </summary>
        private void UpdateRows() {
            tblpFilter.RowStyles.Clear();

            for(int row = 0; row < tblpFilter.RowCount; row++) {
                tblpFilter.RowStyles.Add(new RowStyle() {
                    SizeType = SizeType.Percent,
                    Height = 100 / tblpFilter.RowCount
                });
            }

            Height = tblpFilter.RowCount * 25 + 2;

            // New rows are appended with their list position as the table row index, keeping
            // filterRows[i] in table row i.
            while(filterRows.Count < tblpFilter.RowCount) {
                filterRows.Add(new FilterRow(tblpFilter, filterRows.Count, this.cmbFilterColumn_SelectedValueChanged, this.tbxFilterValue_TextChanged));
            }

            int index = 0;
            filterRows.ForEach(item => this.FillColumnComboBox(item.cmbFilterColumn, index++));
        }

        /// <summary>
        /// Re-filters after the tree reloads so the reloaded nodes pass through the same filter.
        /// </summary>
        private void TreeList_NodesReloaded(object sender, EventArgs e) {
            try {
                this.FilterNodes();
            } catch(Exception ex) {
                ExceptionHandler.Handle(ex);
            }
        }

        private void FilterControl_Load(object sender, EventArgs e) {
            try {
                this.OnControlLoaded();
            } catch(Exception ex) {
                ExceptionHandler.Handle(ex);
            }
        }

        private void OnControlLoaded() {

        }

        public delegate void FilterChangedEventHandler(object sender, FilterEventArgs e);
        public event FilterChangedEventHandler FilterChanged;

        protected override void Dispose(bool disposing) {
            if(disposing) {
                if(components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Six columns are defined, but FilterRow places its controls only in columns 2 to 5; the
        /// two row styles added here are replaced when UpdateRows clears RowStyles.
        /// </summary>
        private void InitializeComponent() {
            this.tblpFilter = new TableLayoutPanel();
            this.SuspendLayout();

            this.tblpFilter.ColumnCount = 6;
            this.tblpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            this.tblpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 11.11111F));
            this.tblpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.22222F));
            this.tblpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.22222F));
            this.tblpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.22222F));
            this.tblpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.22222F));
            this.tblpFilter.Dock = DockStyle.Fill;
            this.tblpFilter.Location = new System.Drawing.Point(0, 0);
            this.tblpFilter.Name = "tblpFilter";
            this.tblpFilter.RowCount = 1;
            this.tblpFilter.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblpFilter.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tblpFilter.Size = new System.Drawing.Size(668, 27);
            this.tblpFilter.TabIndex = 0;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tblpFilter);
            this.Name = "ucFilter";
            this.Size = new System.Drawing.Size(668, 27);
            this.Load += FilterControl_Load;
            this.ResumeLayout(false);
        }

        private bool IsColumnForComboBox(TreeListColumn column) {
            // Columns without a caption are left out, and once a tree is attached only columns
            // that belong to its Columns collection are offered.
            return !string.IsNullOrEmpty(column.Caption) && (treeList == null || treeList.Columns.IndexOf(column) >= 0);
        }

        /// <summary>
        /// One filter row's controls, created in the given table row and wired to the owner's
        /// change handlers.
        /// </summary>
        private class FilterRow {
            private Label filterColumnLabel;
            private ComboBox filterColumnComboBox;
            private Label filterValueLabel;
            private TextBox filterValueTextBox;

            public Label lblFilterColumn {
                get {
                    return this.filterColumnLabel;
                }
                private set {
                    this.filterColumnLabel = value;
                }
            }

            public ComboBox cmbFilterColumn {
                get {
                    return this.filterColumnComboBox;
                }
                private set {
                    this.filterColumnComboBox = value;
                }
            }

            public Label lblFilterValue {
                get {
                    return this.filterValueLabel;
                }
                private set {
                    this.filterValueLabel = value;
                }
            }

            public TextBox tbxFilterValue {
                get {
                    return this.filterValueTextBox;
                }
                private set {
                    this.filterValueTextBox = value;
                }
            }

            /// <summary>
            /// Tab indices are 10 × index plus 0 to 3, so row 2 gets 20 to 23 and tabbing runs row
            /// by row; control names get the index appended so each row's names differ.
            /// </summary>
            public FilterRow(TableLayoutPanel table, int index, EventHandler columnChanged, EventHandler valueChanged) {
                this.lblFilterColumn = new Label();
                this.lblFilterColumn.Anchor = AnchorStyles.Right;
                this.lblFilterColumn.AutoSize = true;
                this.lblFilterColumn.Name = "lblFilterColumn" + index.ToString();
                this.lblFilterColumn.TabIndex = 10 * index;
                this.lblFilterColumn.Text = Translator.Instance.Translate(1095500662);
                table.Controls.Add(this.lblFilterColumn, 2, index);

                this.cmbFilterColumn = new ComboBox();
                this.cmbFilterColumn.Dock = DockStyle.Fill;
                this.cmbFilterColumn.DropDownStyle = ComboBoxStyle.DropDownList;
                this.cmbFilterColumn.FormattingEnabled = true;
                this.cmbFilterColumn.Name = "cmbFilterColumn" + index.ToString();
                this.cmbFilterColumn.TabIndex = 10 * index + 1;
                this.cmbFilterColumn.SelectedValueChanged += new System.EventHandler(columnChanged);
                // Items are TreeListColumn objects, and DisplayMember shows their Caption in the
                // list.
                this.cmbFilterColumn.DisplayMember = "Caption";
                table.Controls.Add(this.cmbFilterColumn, 3, index);

                this.lblFilterValue = new Label();
                this.lblFilterValue.Anchor = AnchorStyles.Right;
                this.lblFilterValue.AutoSize = true;
                this.lblFilterValue.Name = "lblFilterValue" + index.ToString();
                this.lblFilterValue.TabIndex = 10 * index + 2;
                this.lblFilterValue.Text = Translator.Instance.Translate(1095500663);
                table.Controls.Add(this.lblFilterValue, 4, index);

                this.tbxFilterValue = new TextBox();
                this.tbxFilterValue.Dock = DockStyle.Fill;
                this.tbxFilterValue.Margin = new Padding(3, 3, 0, 3);
                this.tbxFilterValue.Name = "tbxFilterValue" + index.ToString();
                this.tbxFilterValue.TabIndex = 10 * index + 3;
                this.tbxFilterValue.TextChanged += new System.EventHandler(valueChanged);
                table.Controls.Add(this.tbxFilterValue, 5, index);
            }
        }
    }
}
