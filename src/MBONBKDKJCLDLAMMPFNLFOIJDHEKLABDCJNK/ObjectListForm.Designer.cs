namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
    partial class ObjectListForm
    {
        private System.Windows.Forms.ToolTip toolTip1;
        internal System.Windows.Forms.Label lblColumn;
        internal System.Windows.Forms.Label lblFilterText;
        protected System.Windows.Forms.ComboBox cmbFilterColumns;
        internal System.Windows.Forms.TextBox txtFilterStr;
        private System.Windows.Forms.ContextMenuStrip cmnuObjects;
        System.ComponentModel.IContainer components;
        protected DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        protected DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repNameTextEdit;
        protected System.Windows.Forms.ToolStripMenuItem cmnuEdit;
        protected System.Windows.Forms.ToolStripMenuItem cmnuInsert;
        protected System.Windows.Forms.ToolStripMenuItem cmnuRefresh;
        protected System.Windows.Forms.ToolStripMenuItem cmnuCopyToClipboard;
        protected System.Windows.Forms.ToolStripMenuItem cmnuPasteFromClipboard;
        protected System.Windows.Forms.ToolStripMenuItem cmnuSelectAll;
        protected System.Windows.Forms.ToolStripMenuItem cmnuInvertSelection;
        protected System.Windows.Forms.ToolStripMenuItem cmnuView;
        protected System.Windows.Forms.ToolStripMenuItem cmnuErase;
        protected System.Windows.Forms.Button btnInsert;
        protected System.Windows.Forms.Button btnEdit;
        protected System.Windows.Forms.Button btnErase;
        protected System.Windows.Forms.Panel pnlGrid;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        protected System.Windows.Forms.Panel pnlMain;
        protected System.Windows.Forms.Panel pnlButtons;
        protected System.Windows.Forms.Panel pnlPadTop;
        protected System.Windows.Forms.Panel pnlPadBottom;
        protected System.Windows.Forms.Panel pnlFill;
        protected System.Windows.Forms.Panel pnlFilter;
        public ExtendedTreeList tlObjects;
        public System.Windows.Forms.Button btnCancel;
        public System.Windows.Forms.Button btnOK;
        public System.Windows.Forms.Panel pnlBottom;

        #region Code erstellt von Windows Form-Designer

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnErase = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.tlObjects = new ExtendedTreeList();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repNameTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.cmnuObjects = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.cmnuCopyToClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuPasteFromClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.cmnuSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuInvertSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.cmnuView = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuErase = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.txtFilterStr = new System.Windows.Forms.TextBox();
            this.cmbFilterColumns = new System.Windows.Forms.ComboBox();
            this.lblFilterText = new System.Windows.Forms.Label();
            this.lblColumn = new System.Windows.Forms.Label();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlPadTop = new System.Windows.Forms.Panel();
            this.pnlPadBottom = new System.Windows.Forms.Panel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.pnlFill = new System.Windows.Forms.Panel();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlObjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNameTextEdit)).BeginInit();
            this.cmnuObjects.SuspendLayout();
            this.pnlFilter.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlFill.SuspendLayout();
            this.SuspendLayout();
            //
            // btnInsert
            //
            this.btnInsert.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInsert.Location = new System.Drawing.Point(3, 3);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(75, 23);
            this.btnInsert.TabIndex = 0;
            this.btnInsert.Text = "btnInsert";
            this.btnInsert.Click += new System.EventHandler(this.cmdInsert_Click);
            //
            // btnEdit
            //
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEdit.Location = new System.Drawing.Point(3, 29);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.TabIndex = 1;
            this.btnEdit.Text = "btnEdit";
            this.btnEdit.Click += new System.EventHandler(this.actEditExecute);
            //
            // btnErase
            //
            this.btnErase.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnErase.Location = new System.Drawing.Point(3, 57);
            this.btnErase.Name = "btnErase";
            this.btnErase.Size = new System.Drawing.Size(75, 23);
            this.btnErase.TabIndex = 2;
            this.btnErase.Text = "btnErase";
            this.btnErase.Click += new System.EventHandler(this.actEraseAllExecute);
            //
            // btnCancel
            //
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(584, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "btnCancel";
            //
            // pnlGrid
            //
            this.pnlGrid.Controls.Add(this.tlObjects);
            this.pnlGrid.Controls.Add(this.pnlFilter);
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(3, 3);
            this.pnlGrid.Margin = new System.Windows.Forms.Padding(0);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(576, 245);
            this.pnlGrid.TabIndex = 5;
            this.pnlGrid.Text = "pnlMain";
            //
            // tlObjects
            //
            this.tlObjects.ClickedColumn = null;
            this.tlObjects.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colName});
            this.tlObjects.ContextMenuStrip = this.cmnuObjects;
            this.tlObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlObjects.KeyNavigation = ExtendedTreeList.EKeyNavigation.eClassic;
            this.tlObjects.Location = new System.Drawing.Point(0, 0);
            this.tlObjects.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.tlObjects.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tlObjects.LookAndFeel.UseWindowsXPTheme = true;
            this.tlObjects.Name = "tlObjects";
            this.tlObjects.OptionsBehavior.AllowIncrementalSearch = true;
            this.tlObjects.OptionsBehavior.CloseEditorOnLostFocus = false;
            this.tlObjects.OptionsBehavior.MoveOnEdit = false;
            this.tlObjects.OptionsBehavior.ShowEditorOnMouseUp = true;
            this.tlObjects.OptionsView.AutoWidth = false;
            this.tlObjects.OptionsView.ShowHorzLines = false;
            this.tlObjects.OptionsView.ShowIndicator = false;
            this.tlObjects.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repNameTextEdit});
            this.tlObjects.Size = new System.Drawing.Size(576, 219);
            this.tlObjects.TabIndex = 2;
            this.tlObjects.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tlObjects_MouseDown);
            this.tlObjects.SelectionChanged += new System.EventHandler(this.tlObjects_SelectionChanged);
            this.tlObjects.FilterNode += new DevExpress.XtraTreeList.FilterNodeEventHandler(this.tlObjects_FilterNode);
            this.tlObjects.DragOver += new System.Windows.Forms.DragEventHandler(this.tlObjects_DragOver);
            this.tlObjects.DragLeave += new System.EventHandler(this.tlObjects_DragLeave);
            this.tlObjects.DoubleClick += new System.EventHandler(this.actEditExecute);
            this.tlObjects.DragDrop += new System.Windows.Forms.DragEventHandler(this.tlObjects_DragDrop);
            this.tlObjects.DragEnter += new System.Windows.Forms.DragEventHandler(this.tlObjects_DragEnter);
            //
            // colName
            //
            this.colName.Caption = "Name";
            this.colName.ColumnEdit = this.repNameTextEdit;
            this.colName.FieldName = "Name";
            this.colName.Name = "Name";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            //
            // repNameTextEdit
            //
            this.repNameTextEdit.AutoHeight = false;
            this.repNameTextEdit.Name = "repNameTextEdit";
            //
            // cmnuObjects
            //
            this.cmnuObjects.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuEdit,
            this.cmnuInsert,
            this.cmnuRefresh,
            this.toolStripSeparator4,
            this.cmnuCopyToClipboard,
            this.cmnuPasteFromClipboard,
            this.toolStripSeparator6,
            this.cmnuSelectAll,
            this.cmnuInvertSelection,
            this.toolStripSeparator8,
            this.cmnuView,
            this.cmnuErase});
            this.cmnuObjects.Name = "cmnuObjects";
            this.cmnuObjects.Size = new System.Drawing.Size(181, 220);
            //
            // cmnuEdit
            //
            this.cmnuEdit.DoubleClickEnabled = true;
            this.cmnuEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.cmnuEdit.Name = "cmnuEdit";
            this.cmnuEdit.Size = new System.Drawing.Size(180, 22);
            this.cmnuEdit.Text = "cmnuEdit";
            this.cmnuEdit.Click += new System.EventHandler(this.actEditExecute);
            //
            // cmnuInsert
            //
            this.cmnuInsert.Name = "cmnuInsert";
            this.cmnuInsert.ShortcutKeys = System.Windows.Forms.Keys.Insert;
            this.cmnuInsert.Size = new System.Drawing.Size(180, 22);
            this.cmnuInsert.Text = "cmnuInsert";
            this.cmnuInsert.Click += new System.EventHandler(this.cmdInsert_Click);
            //
            // cmnuRefresh
            //
            this.cmnuRefresh.Name = "cmnuRefresh";
            this.cmnuRefresh.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.cmnuRefresh.Size = new System.Drawing.Size(180, 22);
            this.cmnuRefresh.Text = "cmnuRefresh";
            this.cmnuRefresh.Click += new System.EventHandler(this.cmdRefresh_Click);
            //
            // toolStripSeparator4
            //
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(177, 6);
            //
            // cmnuCopyToClipboard
            //
            this.cmnuCopyToClipboard.Name = "cmnuCopyToClipboard";
            this.cmnuCopyToClipboard.ShortcutKeys = ((System.Windows.Forms.Keys) ((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.cmnuCopyToClipboard.Size = new System.Drawing.Size(180, 22);
            this.cmnuCopyToClipboard.Text = "cmnuCopyToClipboard";
            this.cmnuCopyToClipboard.Click += new System.EventHandler(this.cmdCopyToClipboard_Click);
            //
            // cmnuPasteFromClipboard
            //
            this.cmnuPasteFromClipboard.Name = "cmnuPasteFromClipboard";
            this.cmnuPasteFromClipboard.ShortcutKeys = ((System.Windows.Forms.Keys) ((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.cmnuPasteFromClipboard.Size = new System.Drawing.Size(180, 22);
            this.cmnuPasteFromClipboard.Text = "cmnuPasteFromClipboard";
            this.cmnuPasteFromClipboard.Click += new System.EventHandler(this.cmdPasteFromClipboard_Click);
            //
            // toolStripSeparator6
            //
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(177, 6);
            //
            // cmnuSelectAll
            //
            this.cmnuSelectAll.Name = "cmnuSelectAll";
            this.cmnuSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys) ((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.cmnuSelectAll.Size = new System.Drawing.Size(180, 22);
            this.cmnuSelectAll.Text = "cmnuSelectAll";
            this.cmnuSelectAll.Click += new System.EventHandler(this.cmdSelectAll_Click);
            //
            // cmnuInvertSelection
            //
            this.cmnuInvertSelection.Name = "cmnuInvertSelection";
            this.cmnuInvertSelection.Size = new System.Drawing.Size(180, 22);
            this.cmnuInvertSelection.Text = "Invert selection";
            this.cmnuInvertSelection.Click += new System.EventHandler(this.cmdInvertSelection_Click);
            //
            // toolStripSeparator8
            //
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(177, 6);
            //
            // cmnuView
            //
            this.cmnuView.Name = "cmnuView";
            this.cmnuView.Size = new System.Drawing.Size(180, 22);
            this.cmnuView.Text = "cmnuView";
            this.cmnuView.Visible = false;
            this.cmnuView.Click += new System.EventHandler(this.actViewExecute);
            //
            // cmnuErase
            //
            this.cmnuErase.Name = "cmnuErase";
            this.cmnuErase.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.cmnuErase.Size = new System.Drawing.Size(180, 22);
            this.cmnuErase.Text = "cmnuErase";
            this.cmnuErase.Click += new System.EventHandler(this.actEraseAllExecute);
            //
            // pnlFilter
            //
            this.pnlFilter.AutoSize = true;
            this.pnlFilter.Controls.Add(this.txtFilterStr);
            this.pnlFilter.Controls.Add(this.cmbFilterColumns);
            this.pnlFilter.Controls.Add(this.lblFilterText);
            this.pnlFilter.Controls.Add(this.lblColumn);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFilter.Location = new System.Drawing.Point(0, 219);
            this.pnlFilter.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(576, 26);
            this.pnlFilter.TabIndex = 3;
            //
            // txtFilterStr
            //
            this.txtFilterStr.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFilterStr.Location = new System.Drawing.Point(426, 3);
            this.txtFilterStr.Name = "txtFilterStr";
            this.txtFilterStr.Size = new System.Drawing.Size(150, 20);
            this.txtFilterStr.TabIndex = 1;
            this.txtFilterStr.TextChanged += new System.EventHandler(this.FilterChanged);
            //
            // cmbFilterColumns
            //
            this.cmbFilterColumns.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbFilterColumns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFilterColumns.FormattingEnabled = true;
            this.cmbFilterColumns.Location = new System.Drawing.Point(165, 3);
            this.cmbFilterColumns.Name = "cmbFilterColumns";
            this.cmbFilterColumns.Size = new System.Drawing.Size(150, 21);
            this.cmbFilterColumns.TabIndex = 0;
            this.cmbFilterColumns.SelectedIndexChanged += new System.EventHandler(this.FilterChanged);
            //
            // lblFilterText
            //
            this.lblFilterText.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFilterText.Location = new System.Drawing.Point(321, 7);
            this.lblFilterText.Name = "lblFilterText";
            this.lblFilterText.Size = new System.Drawing.Size(96, 13);
            this.lblFilterText.TabIndex = 1;
            this.lblFilterText.Text = "Filter text";
            this.lblFilterText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // lblColumn
            //
            this.lblColumn.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblColumn.Location = new System.Drawing.Point(52, 7);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Size = new System.Drawing.Size(107, 13);
            this.lblColumn.TabIndex = 0;
            this.lblColumn.Text = "lblColumn";
            this.lblColumn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // pnlButtons
            //
            this.pnlButtons.Controls.Add(this.btnErase);
            this.pnlButtons.Controls.Add(this.btnEdit);
            this.pnlButtons.Controls.Add(this.btnInsert);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlButtons.Location = new System.Drawing.Point(579, 3);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(81, 245);
            this.pnlButtons.TabIndex = 6;
            //
            // pnlMain
            //
            this.pnlMain.BackColor = System.Drawing.SystemColors.Control;
            this.pnlMain.Controls.Add(this.pnlGrid);
            this.pnlMain.Controls.Add(this.pnlButtons);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(3);
            this.pnlMain.Size = new System.Drawing.Size(663, 251);
            this.pnlMain.TabIndex = 7;
            //
            // pnlPadTop
            //
            this.pnlPadTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPadTop.Location = new System.Drawing.Point(0, 0);
            this.pnlPadTop.Name = "pnlPadTop";
            this.pnlPadTop.Padding = new System.Windows.Forms.Padding(3);
            this.pnlPadTop.Size = new System.Drawing.Size(663, 0);
            this.pnlPadTop.TabIndex = 8;
            //
            // pnlPadBottom
            //
            this.pnlPadBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPadBottom.Location = new System.Drawing.Point(0, 251);
            this.pnlPadBottom.Name = "pnlPadBottom";
            this.pnlPadBottom.Padding = new System.Windows.Forms.Padding(3);
            this.pnlPadBottom.Size = new System.Drawing.Size(663, 0);
            this.pnlPadBottom.TabIndex = 9;
            //
            // pnlBottom
            //
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 251);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(663, 31);
            this.pnlBottom.TabIndex = 10;
            //
            // btnOK
            //
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(505, 5);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Visible = false;
            //
            // pnlFill
            //
            this.pnlFill.Controls.Add(this.pnlMain);
            this.pnlFill.Controls.Add(this.pnlPadTop);
            this.pnlFill.Controls.Add(this.pnlPadBottom);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(0, 0);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(663, 251);
            this.pnlFill.TabIndex = 11;
            //
            // ObjectListForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(663, 282);
            this.Controls.Add(this.pnlFill);
            this.Controls.Add(this.pnlBottom);
            this.Location = new System.Drawing.Point(270, 370);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CgmPlanning";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.Form_Load);
            this.pnlGrid.ResumeLayout(false);
            this.pnlGrid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlObjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNameTextEdit)).EndInit();
            this.cmnuObjects.ResumeLayout(false);
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlFill.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
