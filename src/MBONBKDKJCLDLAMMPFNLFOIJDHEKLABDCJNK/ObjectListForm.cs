/*
 * Shows a list of DTOs in a DevExpress tree list and lets the user insert, edit, erase, filter,
 * select and copy/paste them, by buttons, context menu, double-click or drag and drop. Form_Load
 * calls FormLoad, which translates captions, sets tree list options and loads data along
 * UpdateData, LoadData, GetObjects and LoadGridObjects; the collection is wrapped in a
 * VTItemAdapter and bound through TreeListRoot. A derived form must override GetObjects, since the
 * base throws; GetFrmObjectProperties, GetObjectType and PasteObject are further hooks. Two fields
 * are shared by the handlers: isLoaded gates filter refreshes, and copiedObjects holds copied DTOs
 * for paste and drag. Most handlers catch exceptions and pass them to ErrorReporter.Handle.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Melvemex.Shared.General.TransferLayer;
using Melvemex.Shared.General.BusinessLayer.ObjectManager;


namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
    public partial class ObjectListForm : MyForm
    {
        /// <summary>
        /// Set to true only at the end of FormLoad. During loading, LoadFilterColumns changes the
        /// combo selection and filter text, which raises FilterChanged; this flag keeps those
        /// events from calling RefreshData before the first load has finished.
        /// </summary>
        protected bool isLoaded = false;

        /// <summary>
        /// DTOs copied by cmdCopyToClipboard_Click and held in memory by this form; the code never
        /// uses the Windows clipboard. A non-empty list enables the paste menu item and allows a
        /// Copy drop effect in tlObjects_DragOver.
        /// </summary>
        protected List<DTO> copiedObjects = new List<DTO>();
        /// <summary>
        /// Backing field for BLObjectManager, filled on first read.
        /// </summary>
        protected IBLObjectManager objectManager;

        /// <summary>
        /// Supplies the rows for LoadData. The base throws NotSupportedException, so without an
        /// override the first load fails inside FormLoad and isLoaded stays false.
        /// </summary>
        public virtual DTOCollection GetObjects() { throw new NotSupportedException(); }

        public ObjectListForm()
        {
            // Only builds the controls; data is loaded later, from the Load event.
            InitializeComponent();
        }

        #region [EVENTS]
        private void Form_Load(object sender, EventArgs e)
        {
            // Delegates to the virtual FormLoad so a derived form can extend startup.
            FormLoad();
        }

        protected virtual void FormLoad()
        {
            try
            {
                // Translation runs before the data load, so captions are set even when GetObjects
                // throws.
                this.TranslateForm();

                // Built-in node dragging is off because dragging is handled by the MouseDown,
                // DragEnter, DragOver and DragDrop handlers. ShowRoot and ShowButtons off present
                // the nodes as a flat list.
                this.tlObjects.OptionsBehavior.DragNodes = false;
                this.tlObjects.OptionsBehavior.Editable = true;
                this.tlObjects.OptionsBehavior.EnableFiltering = true;
                this.tlObjects.OptionsBehavior.ImmediateEditor = true;
                this.tlObjects.OptionsSelection.MultiSelect = true;
                this.tlObjects.OptionsView.ShowButtons = false;
                this.tlObjects.OptionsView.ShowColumns = true;
                this.tlObjects.OptionsView.ShowRoot = false;
                this.tlObjects.DragNodesMode = TreeListDragNodesMode.Advanced;

                this.FormBorderStyle = FormBorderStyle.Sizable;

                // Keeps the designer from calling GetObjects, which throws in the base class.
                if (!this.DesignMode)
                {
                    this.UpdateData(false);
                    this.SetEnabledStates();
                }

                // Not reached if anything above throws; filter edits then never trigger a refresh.
                isLoaded = true;

            }
            catch (Exception Exception)
            {
                ErrorReporter.Handle(Exception);
            }
        }

        /// <summary>
        /// Creates a BLObjectManager on first access and returns that instance afterwards. It is
        /// virtual so a derived form can supply its own manager; actEraseAllExecute deletes through
        /// it.
        /// </summary>
        public virtual IBLObjectManager BLObjectManager
        {
            get
            {
                if (this.objectManager == null)
                {
                    this.objectManager = new BLObjectManager();
                }

                return this.objectManager;
            }
        }

        protected virtual void TranslateForm()
        {
            // Each caption is fetched from SharedTranslator by numeric key. Where a button and a
            // menu item share an action, chained assignment gives both the same text.
            Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500661);

            this.btnInsert.Text = this.cmnuInsert.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500655);
            this.btnEdit.Text = this.cmnuEdit.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500653);
            this.cmnuRefresh.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500657);
            this.btnErase.Text = this.cmnuErase.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500652);
            this.cmnuCopyToClipboard.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500648);
            this.cmnuPasteFromClipboard.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500656);
            this.cmnuSelectAll.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500659);
            this.cmnuInvertSelection.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500654);
            this.cmnuView.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500658);

            this.lblColumn.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500662);
            this.lblFilterText.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500663);

            this.btnOK.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500507);
            this.btnCancel.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500660);
        }
        #endregion

        #region [DATA]

        /// <summary>
        /// With false it reloads the grid; with true nothing happens here. Both paths return true.
        /// FormLoad calls it with false.
        /// </summary>
        public virtual bool UpdateData(bool saveCommunications)
        {
            if (!saveCommunications)
            {
                this.LoadData();
            }

            return true;
        }

        protected virtual void LoadData()
        {
            // A null collection from GetObjects leaves the current binding as it is, because
            // LoadGridObjects ignores null.
            this.LoadGridObjects(this.GetObjects());
        }
        #endregion

        #region [METHODS]
        /// <summary>
        /// Fills the filter column combo only while it is empty, so the columns are read once and
        /// later loads skip this. On a caption match the column is reselected; otherwise the
        /// selection is cleared and the filter text emptied.
        /// </summary>
        protected void LoadFilterColumns()
        {
            if (this.cmbFilterColumns.Items.Count == 0)
            {
                string SelectedColumnNamePresavedString = this.cmbFilterColumns.Text;
                TreeListColumn SelectedColumnPresavedObject = null;

                // Items stay TreeListColumn objects while the combo shows their Caption;
                // tlObjects_FilterNode casts SelectedItem back to TreeListColumn.
                this.cmbFilterColumns.DisplayMember = "Caption";
                this.cmbFilterColumns.Items.Clear();

                foreach (TreeListColumn ExistingColumnObject in this.tlObjects.Columns)
                {
                    // Hidden columns and columns without a caption cannot be filtered on. With
                    // only the designer's Name column, the combo gets one entry.
                    if ((ExistingColumnObject.Visible) && !string.IsNullOrEmpty(ExistingColumnObject.Caption))
                    {
                        if (string.Compare(ExistingColumnObject.Caption, SelectedColumnNamePresavedString, true) == 0)
                        {
                            SelectedColumnPresavedObject = ExistingColumnObject;
                        }

                        this.cmbFilterColumns.Items.Add(ExistingColumnObject);
                    }
                }

                // -1 marks "no column to restore" and leads to the else branch, which clears both
                // filter inputs.
                int ColumnIndexPresavedInteger = -1;

                if (SelectedColumnPresavedObject != null)
                {
                    ColumnIndexPresavedInteger = this.cmbFilterColumns.Items.IndexOf(SelectedColumnPresavedObject);
                }

                if (ColumnIndexPresavedInteger != -1)
                {
                    this.cmbFilterColumns.SelectedIndex = ColumnIndexPresavedInteger;
                }
                else
                {
                    this.cmbFilterColumns.SelectedIndex = -1;
                    this.txtFilterStr.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// A null collection is ignored. Filter columns are prepared before the new adapter is
        /// bound.
        /// </summary>
        public virtual void LoadGridObjects(DTOCollection pObjectCol)
        {
            if (pObjectCol != null)
            {
                this.LoadFilterColumns();

                // A new adapter is created on every call, so the reference check in the
                // TreeListRoot setter always sees a different value and rebinds.
                this.TreeListRoot = new VTItemAdapter(pObjectCol, this.GetObjectType());
            }
        }

        /// <summary>
        /// Item type handed to VTItemAdapter. GetObjectFromNode casts records with "as" to
        /// VirtualTreeItem, so for any other type it returns null.
        /// </summary>
        protected virtual Type GetObjectType()
        {
            return typeof(DorriZo_Interface.UiUtility.VirtualTreeItem);
        }

        protected VTItemAdapter TreeListRoot
        {
            // Null whenever DataSource is not a VTItemAdapter, for example right after RefreshData
            // sets it to null.
            get { return this.tlObjects.DataSource as VTItemAdapter; }
            set
            {
                // Assigning the same instance again is skipped. Otherwise the assignment is
                // bracketed by Begin/EndUnboundLoad, and RefreshDataSource then rebuilds the
                // nodes.
                if (this.tlObjects.DataSource != value)
                {
                    this.tlObjects.BeginUnboundLoad();
                    this.tlObjects.DataSource = value;
                    this.tlObjects.EndUnboundLoad();
                    this.tlObjects.RefreshDataSource();
                }
            }
        }

        /// <summary>
        /// Enabling depends on the selection count: erase and copy need one or more nodes, edit and
        /// view exactly one, paste a non-empty copiedObjects. With three nodes selected, erase and
        /// copy are on and edit and view are off.
        /// </summary>
        protected virtual void SetEnabledStates()
        {
            this.btnErase.Enabled = this.cmnuErase.Enabled = this.tlObjects.Selection.Count > 0;
            this.btnEdit.Enabled = this.cmnuEdit.Enabled = this.tlObjects.Selection.Count == 1;
            this.cmnuView.Enabled = this.tlObjects.Selection.Count == 1;
            this.cmnuCopyToClipboard.Enabled = this.tlObjects.Selection.Count > 0;
            this.cmnuPasteFromClipboard.Enabled = this.copiedObjects.Count > 0;
        }

        public DorriZo_Interface.UiUtility.VirtualTreeItem GetObjectFromNode(TreeListNode pNode)
        {
            // A null node fails here, before the record lookup.
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(pNode);

            // Resolves the record through the node's own TreeList; gives null if the record is not
            // a VirtualTreeItem.
            return pNode.TreeList.GetDataRecordByNode(pNode) as DorriZo_Interface.UiUtility.VirtualTreeItem;
        }

        public DTO GetDTOFromNode(TreeListNode pNode)
        {
            DorriZo_Interface.UiUtility.VirtualTreeItem LoadPresavedNodeModel = this.GetObjectFromNode(pNode);
            // Passes null on instead of throwing when the node has no VirtualTreeItem.
            if (LoadPresavedNodeModel == null) return null;

            return LoadPresavedNodeModel.DTO;
        }

        /// <summary>
        /// Opens a new edit dialog. On OK it adds the returned DTO to the bound adapter, clears the
        /// selection, rebuilds the nodes, then selects and focuses the node whose item is the one
        /// Add returned. The dialog is disposed in finally on OK, Cancel or exception.
        /// </summary>
        public void cmdInsert_Click(Object sender, EventArgs e)
        {
            ObjectEditForm ObjectForm = this.GetFrmObjectProperties();
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(ObjectForm);

            try
            {
                if (ObjectForm.ShowDialog() == DialogResult.OK)
                {
                    var LoadPresavedDto = ObjectForm.GetDto();
                    GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(LoadPresavedDto);

                    var AbortColor = this.TreeListRoot.Add(LoadPresavedDto);
                    this.tlObjects.Selection.Clear();
                    this.tlObjects.RefreshDataSource();
                    // Makes sure Nodes is populated before the scan below looks for the new item.
                    this.tlObjects.ForceInitialize();

                    foreach (TreeListNode LoadExistingNodeModel in this.tlObjects.Nodes)
                    {
                        // The object casts force a reference comparison, so only the exact
                        // instance returned by Add matches, not an equal item.
                        if ((object)GetObjectFromNode(LoadExistingNodeModel) == (object)AbortColor)
                        {
                            this.tlObjects.Selection.Set(LoadExistingNodeModel);
                            this.tlObjects.FocusedNode = LoadExistingNodeModel;
                        }
                    }
                }
            }
            catch (Exception Exception)
            {
                ErrorReporter.Handle(Exception);
            }
            finally
            {
                ObjectForm.Dispose();
            }
        }

        /// <summary>
        /// Reached from the edit button, the edit menu item and a double-click. It works on the
        /// first selected node only. SaveToDTO runs only on OK and writes into the same DTO the
        /// item holds, so a refresh and node invalidation are enough to show the change.
        /// </summary>
        protected virtual void actEditExecute(object sender, EventArgs e)
        {
            try
            {
                var LoadSelectedNodeModel = (this.tlObjects.Selection.Count > 0 ? this.tlObjects.Selection[0] : null);

                if (LoadSelectedNodeModel != null)
                {
                    var SourcePresavedDto = GetDTOFromNode(LoadSelectedNodeModel);
                    GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(SourcePresavedDto);

                    ObjectEditForm ObjectForm = this.GetFrmObjectProperties();
                    GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(ObjectForm);

                    try
                    {
                        ObjectForm.LoadFromDTO(SourcePresavedDto);

                        if (ObjectForm.ShowDialog() == DialogResult.OK)
                        {
                            ObjectForm.SaveToDTO(SourcePresavedDto);
                            this.tlObjects.RefreshDataSource();
                            this.tlObjects.InvalidateNode(LoadSelectedNodeModel);
                        }
                    }
                    finally
                    {
                        ObjectForm.Dispose();
                    }
                }
            }
            catch (Exception Exception)
            {
                ErrorReporter.Handle(Exception);
            }
        }

        /// <summary>
        /// Toggles Selected on each node in tlObjects.Nodes; ForceInitialize first ensures those
        /// nodes exist.
        /// </summary>
        public void cmdInvertSelection_Click(Object sender, EventArgs e)
        {
            try
            {
                this.tlObjects.ForceInitialize();

                foreach (TreeListNode Node in this.tlObjects.Nodes)
                {
                    Node.Selected = !Node.Selected;
                }
            }
            catch (Exception Exception)
            {
                ErrorReporter.Handle(Exception);
            }
        }

        /// <summary>
        /// The zero-selection case only shows a notice, because Result stays No. With more than one
        /// node the question shows the count, with one node the object's Name. On Yes, each
        /// selected DTO is deleted through BLObjectManager before the nodes are removed.
        /// </summary>
        protected virtual void actEraseAllExecute(object sender, EventArgs e)
        {
            try
            {
                DialogResult Result = DialogResult.No;

                if (this.tlObjects.Selection.Count == 0)
                {
                    MessageBox.Show(
                        CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500286, 1),
                        string.Empty,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                }
                else if (this.tlObjects.Selection.Count > 1)
                {
                    Result = MessageBox.Show(
                        CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500144, this.tlObjects.Selection.Count),
                        string.Empty,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);
                }
                else if (this.tlObjects.Selection.Count == 1)
                {
                    var LoadSelectedNodeModel = (this.tlObjects.Selection.Count > 0 ? this.tlObjects.Selection[0] : null);
                    GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(LoadSelectedNodeModel);
                    var LoadExistingPresavedObject = this.GetObjectFromNode(LoadSelectedNodeModel);
                    GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(LoadExistingPresavedObject);

                    Result = MessageBox.Show(
                        CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500141, LoadExistingPresavedObject.Name),
                        string.Empty,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);
                }

                if (Result == DialogResult.Yes)
                {
                    // Batches the node removals into one repaint; EndUpdate sits in finally so the
                    // list is not left frozen.
                    this.tlObjects.BeginUpdate();

                    try
                    {
                        var LoadPresavedObjectManager = this.BLObjectManager;
                        GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(LoadPresavedObjectManager);

                        // If a Delete throws partway, the earlier deletions have already run, but
                        // DeleteSelectedNodes is skipped and all the nodes stay shown.
                        foreach (TreeListNode LoadExistingNodeModel in this.tlObjects.Selection)
                        {
                            var TrafficPresavedDto = GetDTOFromNode(LoadExistingNodeModel);
                            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(TrafficPresavedDto);

                            LoadPresavedObjectManager.Delete(TrafficPresavedDto);
                        }

                        this.tlObjects.DeleteSelectedNodes();
                    }
                    finally
                    {
                        this.tlObjects.EndUpdate();
                    }
                }
            }
            catch (Exception Exception)
            {
                ErrorReporter.Handle(Exception);
            }
        }

        /// <summary>
        /// Dialog factory used by insert and edit, which both dispose the returned form. Override
        /// it to supply a type-specific dialog.
        /// </summary>
        public virtual ObjectEditForm GetFrmObjectProperties()
        {
            return new ObjectEditForm();
        }

        /// <summary>
        /// Same pattern as invert selection: ForceInitialize, then mark each node in Nodes as
        /// selected.
        /// </summary>
        public void cmdSelectAll_Click(Object sender, EventArgs e)
        {
            try
            {
                this.tlObjects.ForceInitialize();

                foreach (TreeListNode Node in this.tlObjects.Nodes)
                {
                    Node.Selected = true;
                }
            }
            catch (Exception Exception)
            {
                ErrorReporter.Handle(Exception);
            }
        }

        /// <summary>
        /// Bound to both the filter text box and the column combo. Each change reloads all data
        /// through RefreshData, which reapplies the filter.
        /// </summary>
        protected virtual void FilterChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.isLoaded)
                {
                    this.RefreshData();
                }
            }
            catch (Exception Exception)
            {
                ErrorReporter.Handle(Exception);
            }
        }

        /// <summary>
        /// Reached from the refresh menu item and its F5 shortcut.
        /// </summary>
        public void cmdRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                this.RefreshData();
            }
            catch (Exception Exception)
            {
                ErrorReporter.Handle(Exception);
            }
        }

        /// <summary>
        /// Reached from the view menu item, which the designer hides. It opens the tree list's
        /// in-place editor when at least one node is selected.
        /// </summary>
        protected virtual void actViewExecute(object sender, EventArgs e)
        {
            try
            {
                if ((this.tlObjects.Selection.Count > 0 ? this.tlObjects.Selection[0] : null) != null)
                {
                    this.tlObjects.ShowEditor();
                }
            }
            catch (Exception Exception)
            {
                ErrorReporter.Handle(Exception);
            }
        }

        /// <summary>
        /// Replaces any earlier copy with the DTOs of the current selection, then calls
        /// SetEnabledStates so the paste item is enabled. Also called from tlObjects_DragEnter.
        /// </summary>
        public void cmdCopyToClipboard_Click(object sender, EventArgs e)
        {
            try
            {
                this.copiedObjects.Clear();
                foreach (TreeListNode TrafficTreeNode in this.tlObjects.Selection)
                {
                    this.copiedObjects.Add(this.GetDTOFromNode(TrafficTreeNode));
                }

                this.SetEnabledStates();
            }
            catch (Exception Exception)
            {
                ErrorReporter.Handle(Exception);
            }
        }

        /// <summary>
        /// Hands copied DTOs to the PasteObject hook, which does nothing in the base class, then
        /// reloads. copiedObjects is not cleared, so the same items can be pasted again.
        /// </summary>
        protected virtual void cmdPasteFromClipboard_Click(object sender, EventArgs e)
        {
            try
            {
                GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(this.copiedObjects);

                foreach (var LoadEstablishedDto in this.copiedObjects)
                {
                    if (this.ContainsObject(LoadEstablishedDto))
                    {
                        this.PasteObject(LoadEstablishedDto);
                    }
                }

                this.RefreshData();
            }
            catch (Exception Exception)
            {
                ErrorReporter.Handle(Exception);
            }
        }

        /// <summary>
        /// Compares by Id rather than by reference, so a reloaded DTO with the same Id counts as
        /// present.
        /// </summary>
        private bool ContainsObject(DTO TrafficDto)
        {
            this.tlObjects.ForceInitialize();

            foreach (TreeListNode ExistingNodeModel in this.tlObjects.Nodes)
            {
                if (GetDTOFromNode(ExistingNodeModel).Id == TrafficDto.Id) return true;
            }

            return false;
        }

        /// <summary>
        /// Order matters: the old binding and nodes are dropped, LoadData binds a fresh adapter,
        /// and FilterNodes then runs tlObjects_FilterNode over the new nodes.
        /// </summary>
        public void RefreshData()
        {
            this.tlObjects.DataSource = null;
            this.tlObjects.Nodes.Clear();
            this.LoadData();
            this.tlObjects.FilterNodes();
        }

        /// <summary>
        /// Hook for pasting one DTO; the base does nothing.
        /// </summary>
        protected virtual void PasteObject(DTO pObjectDTO) { }

        /// <summary>
        /// Case-insensitive substring match on the selected column. For example, filter " Ab "
        /// becomes "ab" and a value "CAB" becomes "cab", so the node stays visible. With no column
        /// or a blank filter, every node is shown. Handled = true keeps the tree list's own
        /// filtering out.
        /// </summary>
        private void tlObjects_FilterNode(object sender, FilterNodeEventArgs e)
        {
            try
            {
                TreeListColumn SelectedColumn = this.cmbFilterColumns.SelectedItem as TreeListColumn;
                string FilterString = this.txtFilterStr.Text.Trim().ToLower();

                if ((SelectedColumn != null) && (!string.IsNullOrEmpty(FilterString)))
                {
                    string ColumnCaption = e.Node.GetValue(SelectedColumn).ToString().ToLower();

                    e.Node.Visible = ColumnCaption.Contains(FilterString);
                }
                else
                {
                    e.Node.Visible = true;
                }

                e.Handled = true;
            }
            catch (Exception Exception)
            {
                ErrorReporter.Handle(Exception);
            }
        }

        /// <summary>
        /// Keeps the buttons and menu items in step with each selection change.
        /// </summary>
        private void tlObjects_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                this.SetEnabledStates();
            }
            catch (Exception Exception)
            {
                ErrorReporter.Handle(Exception);
            }
        }

        /// <summary>
        /// Any press on a node starts a Copy drag with that node as data. DoDragDrop does not
        /// return until the drag ends.
        /// </summary>
        private void tlObjects_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                Point Position = new Point(e.X, e.Y);
                TreeListHitInfo HitInfo = this.tlObjects.CalcHitInfo(Position);

                if (HitInfo.Node != null)
                {
                    this.tlObjects.DoDragDrop(HitInfo.Node, DragDropEffects.Copy);
                }
            }
            catch (Exception Exception)
            {
                ErrorReporter.Handle(Exception);
            }
        }

        /// <summary>
        /// The drag data in e is not read; the current selection is copied into copiedObjects
        /// instead, and the drop pastes from there.
        /// </summary>
        private void tlObjects_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                this.cmdCopyToClipboard_Click(sender, e);
            }
            catch (Exception Exception)
            {
                ErrorReporter.Handle(Exception);
            }
        }

        /// <summary>
        /// Leaving the list empties copiedObjects, which blocks the drop and also disables the
        /// paste menu item at its next update.
        /// </summary>
        private void tlObjects_DragLeave(object sender, EventArgs e)
        {
            try
            {
                this.copiedObjects.Clear();
            }
            catch (Exception Exception)
            {
                ErrorReporter.Handle(Exception);
            }
        }

        private void tlObjects_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                // Shows the Copy cursor only while copiedObjects has items.
                e.Effect = (this.copiedObjects.Count > 0 ? DragDropEffects.Copy : DragDropEffects.None);
            }
            catch (Exception Exception)
            {
                ErrorReporter.Handle(Exception);
            }
        }

        private void tlObjects_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // A drop runs the same paste path as the menu item.
                this.cmdPasteFromClipboard_Click(sender, e);
            }
            catch (Exception Exception)
            {
                ErrorReporter.Handle(Exception);
            }
        }


        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the tooltip and context menu, before the
            // base disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
