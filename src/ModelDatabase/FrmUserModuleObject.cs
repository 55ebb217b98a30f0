/*
 * Shows user and module database objects in a read-only tree with two columns, built on the list
 * base form. The constructor swaps the tree's columns for two new ones, and TranslateForm gives
 * them captions. GetFrmObjectProperties packs the account and module ids from overridable getters
 * into a properties object. Editing runs PrepareEdit before the base edit action, and OK is
 * enabled only when exactly one row is selected. The virtual members throw here, so a derived form
 * must override them before these paths run.
 */
using DevExpress.XtraTreeList.Columns;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ModelDatabase {
    /// <summary>
    /// Объект базы данных модели (форма).
    /// </summary>
    public class FrmUserModuleObject : FrmObjectListBase {

        #region Components
        private TreeListColumn firstColumn;
        private TreeListColumn secondColumn;

        protected ToolTip toolTip;
        private IContainer components;


        #endregion

        public FrmUserModuleObject() {
            InitializeComponent();
            // Removes the existing columns so that only the two added below are shown;
            // TranslateForm relies on firstColumn and secondColumn being set.
            treeList.Columns.Clear();

            firstColumn = treeList.Columns.Add();
            firstColumn.Visible = true;
            secondColumn = treeList.Columns.Add();
            secondColumn.Visible = true;


            // Editing is turned off, so rows can only be viewed and selected.
            treeList.OptionsBehavior.Editable = false;

            FormBorderStyle = FormBorderStyle.Sizable;
            ShowIcon = false;
        }

        #region Virtual Methods

        /// <summary>
        /// Called before the base edit action and throws unless a derived form overrides it.
        /// </summary>
        protected virtual void PrepareEdit() { throw new NotImplementedException("AIMGPBJFGUEWLNMECMOGUUFADMBNEMHMBXNQRXUCZQEQQEHCQSBNZUMPHKNHUSVSVMGQRYTUQMAKGUNKGSXJTBCWJFDKYLSIQSRDICDDJMJBQZOXOMDGZPPBIWXGNUC"); }

        protected virtual int GetUserAccountId { get { throw new NotImplementedException("AMYBUEFSJHHADUHQSWGGQMJUQGVYTPMPPYVKTAUCGMWCJVUJMTYIOJUTEAYYMHRKUSUCEUHOOMCMXQKCQJZCNSPOVJGTDSGQSYQGSVMPPHUKIEQVWUAHXGJYWNEHZMVX"); } }

        protected virtual string GetUserAccountName { get { throw new NotImplementedException("ALGEAKEHSAZZWHEXSLRKHGADSFHRKJQJZPNSLDKKESVUFKITAWHPLWJWFUMAOYNHJHOMUKPYXOMHQAQRYSNITCPFDCDLKMRJTLSRCLLHUBRNVIFHIYRXVNAUNHLUMNZQ"); } }

        protected virtual int GetModuleId { get { throw new NotImplementedException("AABVZAYANQUXEZFXMGAUWXZZTDKEVRKZBKRVZBGGXHUQSWPABDWJUVOWRUVFEFZSDVAPDMDMXSDBBIZPTOROVUEDKOEOMSFWHUBMGSCGDQXYMRXTMCUSJAAOUTHVLUB"); } }

        protected virtual string GetModuleName { get { throw new NotImplementedException("AHZKAHEUZVYZODCHIFTSZRADVYEOFRURED"); } }


        #endregion


        /// <summary>
        /// Перевод формы.
        /// </summary>
        protected override void TranslateForm() {
            base.TranslateForm();

            Text = "AGXRVMIWYFWNRDTKGMTIPHHXBXZORROIVQ".Translated();

            firstColumn.Caption = "AGXRVMIQVSEEKTBQIVKRNFRJXLQKE".Translated();
            secondColumn.Caption = "AGXRVMIQVSEEIBDWGDSEODNVDXXGE".Translated();
        }

        /// <summary>
        /// Получить свойства объекта базы данных модели, который обрабатывается формой.
        /// </summary>
        /// <returns>Свойства объекта базы данных модели.</returns>
        public override FrmObjectProperties GetFrmObjectProperties() {
            // Only the ids are copied here; the name getters are not read.
            var itemPropertes = new UserModuleObjectProperties();

            itemPropertes.UserAccountId = GetUserAccountId;
            itemPropertes.ModuleId = GetModuleId;

            return itemPropertes;
        }

        protected override void SetEnabledStates() {
            base.SetEnabledStates();

            // MultiSelect is on, so selecting no rows or two or more rows leaves OK disabled.
            btnOk.Enabled = treeList.Selection.Count == 1; 
        }

        protected override void actEditExecute(object a, EventArgs b) {
            try {
                // PrepareEdit runs first, so if it fails the base edit is skipped; an exception
                // from either call goes to the fatal error display instead of propagating.
                PrepareEdit();
                base.actEditExecute(a, b);
            } catch (Exception e) {
                LBLErrorHandlingSystem.ShowFatalException(e);
            }
        }

        protected override void Dispose(bool disposing) {
            // components owns the tooltip, and it is disposed only on explicit disposal.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            toolTip = new System.Windows.Forms.ToolTip(components);
            ((System.ComponentModel.ISupportInitialize)(imageCollection)).BeginInit();
            bottomPanel.SuspendLayout();
            buttonPanel.SuspendLayout();
            mainPanel.SuspendLayout();
            treePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(treeList)).BeginInit();
            contextMenu.SuspendLayout();
            this.SuspendLayout();
            nameColumn.ColumnEdit = null;
            nameColumn.OptionsColumn.AllowEdit = false;
            actionItem1.Text = "VmlldyAuLi4=";
            actionItem2.Text = "Q3JlYXRlIG5ldyDigKY=";
            actionItem3.Text = "Q29weSDigKY=";
            // 
            // layoutPanel
            // 
            layoutPanel.Margin = new System.Windows.Forms.Padding(0);
            // 
            // treeList
            // 
            treeList.DragNodesMode = DevExpress.XtraTreeList.TreeListDragNodesMode.Single;
            treeList.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            treeList.LookAndFeel.UseDefaultLookAndFeel = false;
            treeList.LookAndFeel.UseWindowsXPTheme = true;
            treeList.OptionsBehavior.AllowIncrementalSearch = true;
            treeList.OptionsBehavior.CloseEditorOnLostFocus = false;
            treeList.OptionsBehavior.Editable = false;
            treeList.OptionsBehavior.EnableFiltering = true;
            treeList.OptionsBehavior.MoveOnEdit = false;
            treeList.OptionsBehavior.ShowEditorOnMouseUp = true;
            treeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            treeList.OptionsSelection.MultiSelect = true;
            treeList.OptionsView.AutoWidth = false;
            treeList.OptionsView.ShowButtons = false;
            treeList.OptionsView.ShowHorzLines = false;
            treeList.OptionsView.ShowIndicator = false;
            treeList.OptionsView.ShowRoot = false;
            // 
            // btnCancel
            // 
            btnCancel.Location = new System.Drawing.Point(582, 5);
            btnCancel.Text = "ST1mgQ==";
            // 
            // btnOk
            // 
            btnOk.Location = new System.Drawing.Point(504, 5);
            btnOk.Text = "T0s=";
            // 
            // FrmUserModuleObject
            // 
            this.ClientSize = new System.Drawing.Size(663, 282);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "BuildingClassesRoomsAreas";
            Text = "MBNONOCHFAOCAHLOOAEIBPEFPADOFICEPAPM.Ext – aOLAePModuleCaption";
            ((System.ComponentModel.ISupportInitialize)(imageCollection)).EndInit();
            bottomPanel.ResumeLayout(false);
            buttonPanel.ResumeLayout(false);
            mainPanel.ResumeLayout(false);
            treePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(treeList)).EndInit();
            contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    } //end of FrmUserModuleObject
} //end of namespace ModelDatabase
