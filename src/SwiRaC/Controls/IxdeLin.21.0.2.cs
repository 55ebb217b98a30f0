/*
 * Supplies WinForms and DevExpress helper classes: a localizer that replaces six editor strings
 * with translated text, a tree-list best-width operation that skips its finalization step, a tab
 * control that answers one window message itself, a native-window hook that paints an italic
 * prompt over an empty edit box, a label that restores clipboard text around double-clicks, a
 * helper that moves selected tree rows by swapping sort orders, a wait-cursor scope, and a lazily
 * cached catalog of 238 translated strings. The classes do not call one another. StringCatalog
 * keeps its cache in static arrays, so every caller in the process shares it.
 */
using SwiRaC.Controls;

namespace SwiRaC.Controls
{
    /// <summary>
    /// Editor localizer that substitutes translated text for a small fixed set of DevExpress editor
    /// string ids.
    /// </summary>
    public class EditorsLocalizer : DevExpress.XtraEditors.Controls.Localizer
    {
        /// <summary>
        /// Ids 66 through 71 are looked up through SharedTranslator by a fixed key each; every
        /// other id falls through to the base localizer, so only these six strings change.
        /// </summary>
        public override string GetLocalizedString(DevExpress.XtraEditors.Controls.StringId id)
        {
            return id switch
            {
                (DevExpress.XtraEditors.Controls.StringId)66 => CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500785),
                (DevExpress.XtraEditors.Controls.StringId)67 => CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500112),
                (DevExpress.XtraEditors.Controls.StringId)68 => CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095499862),
                (DevExpress.XtraEditors.Controls.StringId)69 => CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500441),
                (DevExpress.XtraEditors.Controls.StringId)70 => CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500140),
                (DevExpress.XtraEditors.Controls.StringId)71 => CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500503),
                _ => base.GetLocalizedString(id),
            };
        }
    }
    /// <summary>
    /// Best-width operation for a tree-list column whose finalization does nothing.
    /// </summary>
    public class ColumnBestWidthOperation : DevExpress.XtraTreeList.Nodes.Operations.TreeListOperationColumnBestWidth
    {
        public ColumnBestWidthOperation(DevExpress.XtraTreeList.TreeList treeList, DevExpress.XtraTreeList.Columns.TreeListColumn column) : base(treeList, column)
        {
        }
        /// <summary>
        /// The empty override means the base class's finalization step never runs after the widths
        /// are computed.
        /// </summary>
        public override void FinalizeOperation()
        {
        }
    }
    /// <summary>
    /// Tab control that intercepts one window message outside the designer.
    /// </summary>
    [System.ComponentModel.ToolboxItem(true)]
    [System.ComponentModel.DesignerCategory("Code")]
    [System.Drawing.ToolboxBitmap(typeof(HeaderlessTabControl))]
    public class HeaderlessTabControl : System.Windows.Forms.TabControl
    {
        public HeaderlessTabControl()
        {
        }
        /// <summary>
        /// Outside design mode, message 4904 is answered with a result of 1 and never reaches the
        /// base handler. In the designer it passes through, so design-time behaviour is unchanged.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message message)
        {
            // Any exception from handling is passed to ErrorReporter.Handle and not rethrown, so
            // message.Result keeps whatever value it had when the exception occurred.
            try
            {
                if (message.Msg == 4904 && !this.DesignMode)
                {
                    message.Result = System.IntPtr.Zero + 1;
                    return;
                }
                base.WndProc(ref message);
            }
            catch (System.Exception exception)
            {
                ErrorReporter.Handle(exception);
            }
        }
    }
    /// <summary>
    /// Hooks an existing edit window through NativeWindow and paints an italic prompt over it while
    /// its text is empty.
    /// </summary>
    public class PromptWindow : System.Windows.Forms.NativeWindow
    {
        /// <summary>
        /// Looks up a child of the given window with FindWindowEx, using two fixed strings from the
        /// CALVARA lookup as its search arguments. The result is passed straight back to the
        /// caller.
        /// </summary>
        public static System.IntPtr FindEditHandle(System.IntPtr handle)
        {
            handle = GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.NativeMethods.FindWindowEx(handle, System.IntPtr.Zero, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(170938), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(170950));
            return handle;
        }
        /// <summary>
        /// Only one window is hooked at a time: any earlier handle is released first, so calling
        /// Attach with null simply detaches.
        /// </summary>
        public void Attach(System.Windows.Forms.ComboBox comboBox)
        {
            if (!this.Handle.Equals(System.IntPtr.Zero))
            {
                this.ReleaseHandle();
            }
            if (comboBox != null)
            {
                // The prompt font is an italic copy of the control's own font, taken when Attach
                // is called, so later font changes on the control are not followed.
                this.promptFont = new System.Drawing.Font(comboBox.Font, System.Drawing.FontStyle.Italic);
                // Reading comboBox.Handle creates the combo box's window if it does not exist yet.
                // The inner window found from it is what gets hooked.
                System.IntPtr Handle = SwiRaC.Controls.PromptWindow.FindEditHandle(comboBox.Handle);
                this.AssignHandle(Handle);
            }
        }
        /// <summary>
        /// Same as the combo-box overload, but hooks the text box's own window directly.
        /// </summary>
        public void Attach(System.Windows.Forms.TextBox textBox)
        {
            if (!this.Handle.Equals(System.IntPtr.Zero))
            {
                this.ReleaseHandle();
            }
            if (textBox != null)
            {
                this.promptFont = new System.Drawing.Font(textBox.Font, System.Drawing.FontStyle.Italic);
                this.AssignHandle(textBox.Handle);
            }
        }
        public string Prompt
        {
            get
            {
                return this.prompt;
            }
            set
            {
                this.prompt = value;
            }
        }
        private string prompt;
        private System.Drawing.Font promptFont;
        /// <summary>
        /// The base handler runs first so the control paints and processes input as usual; the
        /// prompt is then drawn on top after each listed message.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message message)
        {
            base.WndProc(ref message);
            switch (message.Msg)
            {
                // Every case below ends with the same redraw. The cases are grouped only by
                // message number.
                case 15:
                    {
                        this.DrawPrompt();
                        return;
                    }
                case 7:
                case 8:
                    {
                        this.DrawPrompt();
                        return;
                    }
                case 513:
                case 516:
                case 519:
                    {
                        this.DrawPrompt();
                        return;
                    }
                case 514:
                case 517:
                case 520:
                    {
                        this.DrawPrompt();
                        return;
                    }
                case 515:
                case 518:
                case 521:
                    {
                        this.DrawPrompt();
                        return;
                    }
                case 256:
                case 257:
                case 258:
                    {
                        this.DrawPrompt();
                        return;
                    }
                // Message 512 redraws only when WParam is non-zero, so it is skipped when WParam
                // is zero.
                case 512:
                    {
                        if (!message.WParam.Equals(System.IntPtr.Zero))
                        {
                            this.DrawPrompt();
                        }
                        return;
                    }
            }
        }
        /// <summary>
        /// Does nothing until a prompt font exists, which requires Attach, and Prompt is non-empty.
        /// The prompt is painted only when the window's current text is empty.
        /// </summary>
        protected virtual void DrawPrompt()
        {
            if (this.promptFont != null && !string.IsNullOrEmpty(this.Prompt))
            {
                GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.NativeMethods.RECT clientRect = new GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.NativeMethods.RECT();
                GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.NativeMethods.GetClientRect(this.Handle, out clientRect);
                System.IntPtr Handle = this.Handle;
                System.IntPtr deviceContext = GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.NativeMethods.GetDC(Handle);
                System.Drawing.Graphics graphics = System.Drawing.Graphics.FromHdc(deviceContext);
                // Capacity is the text length plus one, leaving room for the terminating character
                // GetWindowText writes.
                System.Text.StringBuilder text = new System.Text.StringBuilder(GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.NativeMethods.GetWindowTextLength(this.Handle) + 1);
                GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.NativeMethods.GetWindowText(this.Handle, text, text.Capacity);
                if (string.IsNullOrEmpty(text.ToString()))
                {
                    System.Drawing.Brush brush = new System.Drawing.SolidBrush(System.Drawing.Color.LightGray);
                    // The bounds start at the client origin and take their height from the client
                    // rectangle, for example Top 0 and Bottom 20 give a height of 20.
                    System.Drawing.Rectangle bounds = new System.Drawing.Rectangle(new System.Drawing.Point(0, 0), new System.Drawing.Size(0, clientRect.Bottom - clientRect.Top));
                    graphics.DrawString(this.Prompt, this.promptFont, brush, bounds);
                }
                // The Graphics object and the device context are obtained on every call and
                // released here, before the method returns.
                graphics.Dispose();
                GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.NativeMethods.ReleaseDC(Handle, deviceContext);
            }
        }
        /// <summary>
        /// Prompt starts as an empty string, so nothing is drawn until a caller sets it.
        /// </summary>
        public PromptWindow()
        {
            this.prompt = string.Empty;
        }
    }
    /// <summary>
    /// Label with an extra extended window style and opaque painting that restores the clipboard's
    /// previous text after a double-click.
    /// </summary>
    public class TransparentLabel : System.Windows.Forms.Label
    {
        public TransparentLabel()
        {
            this.savedClipboardText = string.Empty;
            // Opaque is turned on and double buffering off, so the control does not paint its own
            // background first.
            base.SetStyle(System.Windows.Forms.ControlStyles.Opaque, true);
            base.SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, false);
        }
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                System.Windows.Forms.CreateParams createParams = base.CreateParams;
                // Adds bit 32 to whatever extended style the base label supplies.
                createParams.ExStyle = createParams.ExStyle | 32;
                return createParams;
            }
        }
        /// <summary>
        /// Writes back the text saved in WndProc, if there is any, then clears it so a later
        /// double-click cannot restore stale text. If the clipboard held no text, nothing is
        /// written.
        /// </summary>
        protected override void OnDoubleClick(System.EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.savedClipboardText))
            {
                System.Windows.Forms.Clipboard.SetData(System.Windows.Forms.DataFormats.Text, this.savedClipboardText);
            }
            this.savedClipboardText = string.Empty;
            base.OnDoubleClick(e);
        }
        /// <summary>
        /// On message 515 the clipboard's current text is captured before the base handler runs, so
        /// OnDoubleClick can put it back afterwards.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message message)
        {
            if (message.Msg == 515)
            {
                System.Windows.Forms.IDataObject dataObject = System.Windows.Forms.Clipboard.GetDataObject();
                if (dataObject.GetDataPresent(System.Windows.Forms.DataFormats.Text))
                {
                    this.savedClipboardText = dataObject.GetData(System.Windows.Forms.DataFormats.Text).ToString();
                }
                else
                {
                    this.savedClipboardText = string.Empty;
                }
            }
            base.WndProc(ref message);
        }
        private string savedClipboardText;
    }
    /// <summary>
    /// Moves selected rows of a tree list up or down by one place, swapping SortOrder values with
    /// their neighbours in the list used as the tree's data source.
    /// </summary>
    public static class SortOrderMover<TItem> where TItem : SwiRaC.Controls.SortOrderMover<TItem>.SortableItem
    {
        /// <summary>
        /// Nothing happens when there is no selection. The selection is saved before the moves and
        /// restored after the data source is refreshed, so the same records stay selected at their
        /// new positions.
        /// </summary>
        public static void MoveSelection(MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK.ExtendedTreeList treeList, bool down)
        {
            if (treeList.Selection == null || ((System.Collections.CollectionBase)treeList.Selection).Count == 0)
            {
                return;
            }
            treeList.SaveSelection();
            foreach (TItem item in SwiRaC.Controls.SortOrderMover<TItem>.GetSelectedItems(treeList, down))
            {
                SwiRaC.Controls.SortOrderMover<TItem>.MoveItem(treeList, down, item);
            }
            treeList.RefreshDataSource();
            treeList.RestoreSelection();
        }
        /// <summary>
        /// Collects the data records behind the selected nodes, dropping any that are not TItem.
        /// They are sorted by SortOrder, descending when moving down, so the item nearest the
        /// destination edge moves first. For example, moving down items with orders 2 and 3, item 3
        /// moves to 4 before item 2 takes position 3, and the two keep their relative order.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<TItem> GetSelectedItems(MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK.ExtendedTreeList treeList, bool down)
        {
            System.Collections.Generic.List<TItem> items = new System.Collections.Generic.List<TItem>();
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in (System.Collections.CollectionBase)treeList.Selection)
            {
                TItem item = treeList.GetDataRecordByNode(node) as TItem;
                if (item != null)
                {
                    items.Add(item);
                }
            }
            InPlaceSorter<TItem>.Sort(items, new SwiRaC.Controls.SortOrderMover<TItem>.SortOrderComparer(down));
            return items;
        }
        /// <summary>
        /// Returns false when the data source is not an IList of TItem, when the item is not in it,
        /// or when it already sits at the edge it would move past.
        /// </summary>
        private static bool MoveItem(MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK.ExtendedTreeList treeList, bool down, TItem item)
        {
            System.Collections.Generic.IList<TItem> items = treeList.DataSource as System.Collections.Generic.IList<TItem>;
            if (items == null)
            {
                return false;
            }
            int index = items.IndexOf(item);
            if (index == -1 || (down && index == items.Count - 1) || (!down && index == 0))
            {
                return false;
            }
            // The neighbour is taken by list position, so this relies on the list being in
            // SortOrder order. The ascending re-sort after the swap restores that order for the
            // next move.
            TItem neighbour = down ? items[index + 1] : items[index - 1];
            // Swapping the two SortOrder values, for example 4 and 5, leaves the item at 5 and the
            // neighbour at 4. If both have equal values, the swap has no visible effect.
            int sortOrder = item.SortOrder;
            item.SortOrder = neighbour.SortOrder;
            neighbour.SortOrder = sortOrder;
            InPlaceSorter<TItem>.Sort(items, new SwiRaC.Controls.SortOrderMover<TItem>.SortOrderComparer());
            return true;
        }
        /// <summary>
        /// Base for items that can be reordered. Derived classes supply the virtual tree data;
        /// comparison and equality use only SortOrder.
        /// </summary>
        public abstract class SortableItem : DevExpress.XtraTreeList.TreeList.IVirtualTreeListData, System.IComparable<TItem>, System.IEquatable<TItem>
        {
            public abstract void VirtualTreeGetCellValue(DevExpress.XtraTreeList.VirtualTreeGetCellValueInfo info);
            public abstract void VirtualTreeGetChildNodes(DevExpress.XtraTreeList.VirtualTreeGetChildNodesInfo info);
            public abstract void VirtualTreeSetCellValue(DevExpress.XtraTreeList.VirtualTreeSetCellValueInfo info);
            public int SortOrder
            {
                get
                {
                    return this.sortOrder;
                }
                set
                {
                    this.sortOrder = value;
                }
            }
            public virtual int CompareTo(TItem other)
            {
                return this.SortOrder.CompareTo(other.SortOrder);
            }
            /// <summary>
            /// Two items count as equal whenever their SortOrder values match, whatever else they
            /// contain.
            /// </summary>
            public virtual bool Equals(TItem other)
            {
                return this.SortOrder == other.SortOrder;
            }
            private int sortOrder;
        }
        /// <summary>
        /// Orders items by SortOrder, reversing the result when Descending is true.
        /// </summary>
        public class SortOrderComparer : System.Collections.Generic.IComparer<TItem>
        {
            public SortOrderComparer(bool descending)
            {
                this.Descending = descending;
            }
            public bool Descending
            {
                get
                {
                    return this.descending;
                }
                set
                {
                    this.descending = value;
                }
            }
            /// <summary>
            /// Negating the comparison result reverses the order. For example, orders 1 and 2
            /// compare as -1, and as 1 when descending.
            /// </summary>
            public int Compare(TItem x, TItem y)
            {
                int result = x.SortOrder.CompareTo(y.SortOrder);
                if (this.Descending)
                {
                    result *= -1;
                }
                return result;
            }
            /// <summary>
            /// Leaves Descending false, which gives ascending order.
            /// </summary>
            public SortOrderComparer()
            {
            }
            private bool descending;
        }
    }
    /// <summary>
    /// Shows the wait cursor for the lifetime of the object, meant for a using block. Dispose puts
    /// back the cursor and the UseWaitCursor flag that were in effect when it was created.
    /// </summary>
    public class WaitCursor : System.IDisposable
    {
        public WaitCursor()
        {
            this.previousCursor = System.Windows.Forms.Cursor.Current;
            this.previousUseWaitCursor = System.Windows.Forms.Application.UseWaitCursor;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            System.Windows.Forms.Application.UseWaitCursor = true;
        }
        public void Dispose()
        {
            System.Windows.Forms.Cursor.Current = this.previousCursor;
            System.Windows.Forms.Application.UseWaitCursor = this.previousUseWaitCursor;
        }
        private System.Windows.Forms.Cursor previousCursor;
        private bool previousUseWaitCursor;
    }
    public class StringList : System.Collections.Generic.List<string>
    {
    }
    /// <summary>
    /// Provides 238 translated strings, fetched once by their fixed ids and cached in a static
    /// array for later calls.
    /// </summary>
    public class StringCatalog
    {
        /// <summary>
        /// The cache is filled only while its first entry is null or empty, so if that first lookup
        /// returns empty, all 238 lookups repeat on every call. A new list is returned each time,
        /// so callers can sort or change it without touching the cache.
        /// </summary>
        public static StringList GetAll()
        {
            StringList list = new StringList();
            if (string.IsNullOrEmpty(SwiRaC.Controls.StringCatalog.cachedStrings[0]))
            {
                for (int i = 0; i < 238; i++)
                {
                    SwiRaC.Controls.StringCatalog.cachedStrings[i] = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(SwiRaC.Controls.StringCatalog.stringIds[i]);
                }
            }
            for (int j = 0; j < 238; j++)
            {
                list.Add(SwiRaC.Controls.StringCatalog.cachedStrings[j]);
            }
            return list;
        }
        /// <summary>
        /// List is checked with Require.NotNull before it is cleared. Sorting uses StringList's
        /// default string ordering and is applied to a fresh copy, never to the cache.
        /// </summary>
        public static void FillList(System.Collections.IList list, bool sorted)
        {
            GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(list);
            list.Clear();
            StringList strings = SwiRaC.Controls.StringCatalog.GetAll();
            if (sorted)
            {
                strings.Sort();
            }
            for (int i = 0; i < strings.Count; i++)
            {
                _ = list.Add(strings[i]);
            }
        }
        /// <summary>
        /// Holds one entry per id in stringIds, matched by index. Both arrays and the loops in
        /// GetAll assume exactly 238 entries.
        /// </summary>
        protected static string[] cachedStrings = new string[238];
        protected static int[] stringIds = new int[]
        {
            1095499871, 1095499872, 1095499873, 1095499874, 1095499875, 1095499876, 1095499877, 1095499878, 1095499879, 1095499880,
            1095499881, 1095499882, 1095499883, 1095499884, 1095499885, 1095499886, 1095499887, 1095499888, 1095499889, 1095499890,
            1095499891, 1095499892, 1095499893, 1095499894, 1095499895, 1095499896, 1095499897, 1095499898, 1095499899, 1095499900,
            1095499901, 1095499902, 1095499903, 1095499904, 1095499905, 1095499906, 1095499907, 1095499908, 1095499909, 1095499910,
            1095499911, 1095499912, 1095499913, 1095499914, 1095499915, 1095499916, 1095499917, 1095499918, 1095499919, 1095499920,
            1095499921, 1095499922, 1095499923, 1095499924, 1095499925, 1095499926, 1095499927, 1095499928, 1095499929, 1095499930,
            1095499931, 1095499932, 1095499933, 1095499934, 1095499935, 1095499936, 1095499937, 1095499938, 1095499939, 1095499940,
            1095499941, 1095499942, 1095499943, 1095499944, 1095499945, 1095499946, 1095499947, 1095499948, 1095499949, 1095499950,
            1095499951, 1095499952, 1095499953, 1095499954, 1095499955, 1095499956, 1095499957, 1095499958, 1095499959, 1095499960,
            1095499961, 1095499962, 1095499963, 1095499964, 1095499965, 1095499966, 1095499967, 1095499968, 1095499969, 1095499970,
            1095499972, 1095499973, 1095499974, 1095499975, 1095499976, 1095499977, 1095499978, 1095499979, 1095499980, 1095499981,
            1095499982, 1095499983, 1095499984, 1095499985, 1095499986, 1095499987, 1095499988, 1095499989, 1095499990, 1095499991,
            1095499992, 1095499993, 1095499994, 1095499995, 1095499996, 1095499997, 1095499998, 1095499999, 1095500000, 1095500001,
            1095500002, 1095500003, 1095500004, 1095500005, 1095500006, 1095500007, 1095500008, 1095500009, 1095500010, 1095500011,
            1095500012, 1095500013, 1095500014, 1095500015, 1095500016, 1095500017, 1095500018, 1095500019, 1095500020, 1095500021,
            1095500022, 1095500023, 1095500024, 1095500025, 1095500026, 1095500027, 1095500028, 1095500029, 1095500030, 1095500031,
            1095500032, 1095500033, 1095500034, 1095500035, 1095500036, 1095500037, 1095500038, 1095500039, 1095500040, 1095500041,
            1095500042, 1095500043, 1095500044, 1095500045, 1095500046, 1095500047, 1095500048, 1095500049, 1095500050, 1095500051,
            1095500052, 1095500053, 1095500054, 1095500055, 1095500056, 1095500057, 1095500058, 1095500059, 1095500060, 1095500061,
            1095500062, 1095500063, 1095500064, 1095500065, 1095500066, 1095500067, 1095500068, 1095500069, 1095500070, 1095500071,
            1095500072, 1095500073, 1095500074, 1095500075, 1095500076, 1095500077, 1095500078, 1095500079, 1095500080, 1095500081,
            1095500082, 1095500083, 1095500084, 1095500085, 1095500086, 1095500087, 1095500088, 1095500089, 1095500090, 1095500091,
            1095500092, 1095500093, 1095500094, 1095500095, 1095500096, 1095500097, 1095500098, 1095500099, 1095500100, 1095500101,
            1095500102, 1095500103, 1095500104, 1095500105, 1095500106, 1095500107, 1095500108, 1095500109
        };
    }
}
