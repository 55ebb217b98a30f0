// Replaces DevExpress (XtraEditors) for this project: editors built on System.Windows.Forms.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
    public class BaseEdit : Control, ISupportInitialize
    {
        private RepositoryItem properties;
        private object editValue;
        protected object fOldEditValue;
        private int internalChange;

        public BaseEdit()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            Size = new Size(100, 20);
        }

        public virtual string EditorTypeName => "BaseEdit";

        public RepositoryItem Properties
        {
            get
            {
                if (properties == null)
                {
                    properties = EditorRegistrationInfo.Default.CreateRepositoryItem(EditorTypeName, GetType());
                    properties.SetOwnerEdit(this);
                }
                return properties;
            }
        }

        public UserLookAndFeel LookAndFeel => Properties.LookAndFeel;
        public string ErrorText { get; set; } = "";
        public bool IsModified { get; set; }
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public virtual object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) return;
                ChangingEventArgs e = new ChangingEventArgs(editValue, value);
                EditValueChanging?.Invoke(this, e);
                if (e.Cancel) { RefreshText(); return; }
                if (!ContainsFocus) fOldEditValue = value;
                editValue = value;
                RefreshText();
                OnEditValueChanged();
            }
        }

        protected virtual void OnEditValueChanged()
        {
            IsModified = true;
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            Invalidate();
        }

        internal void RefreshText()
        {
            internalChange++;
            try { SetDisplayText(Properties.GetDisplayText(editValue)); }
            finally { internalChange--; }
        }

        internal bool InternalChange => internalChange > 0;

        internal virtual void SetDisplayText(string text) => base.Text = text;

        protected internal void SetEditValueFromText(object value)
        {
            if (InternalChange) return;
            editValue = value;
            OnEditValueChanged();
        }

        protected override void OnEnter(EventArgs e)
        {
            fOldEditValue = editValue;
            base.OnEnter(e);
        }

        public virtual void SelectAll() { }
        public virtual void Reset() => EditValue = null;

        public bool DoValidate()
        {
            CancelEventArgs e = new CancelEventArgs();
            OnValidating(e);
            return !e.Cancel;
        }

        public void BeginInit() => Properties.BeginUpdate();
        public void EndInit() => Properties.EndUpdate();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.Flat);
            EditorClassInfo info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
            BaseEditViewInfo viewInfo = info == null ? new BaseEditViewInfo(Properties) : (BaseEditViewInfo)Activator.CreateInstance(info.ViewInfoType, Properties);
            viewInfo.EditValue = editValue;
            viewInfo.DisplayText = Properties.GetDisplayText(editValue);
            viewInfo.Bounds = TextBounds;
            viewInfo.State = Focused ? ObjectState.Selected : Enabled ? ObjectState.Normal : ObjectState.Disabled;
            viewInfo.PaintAppearance.Font = Font;
            viewInfo.PaintAppearance.ForeColor = ForeColor;
            viewInfo.PaintAppearance.BackColor = BackColor;
            (info?.Painter ?? new BaseEditPainter()).Draw(new ControlGraphicsInfoArgs(viewInfo, new GraphicsCache(e.Graphics), ClientRectangle));
        }

        protected virtual Rectangle TextBounds => Rectangle.Inflate(ClientRectangle, -2, -2);
    }

    public class TextEdit : BaseEdit
    {
        private readonly MaskBox box;

        public TextEdit()
        {
            box = new MaskBox(this) { BorderStyle = System.Windows.Forms.BorderStyle.None };
            Controls.Add(box);
            LayoutBox();
        }

        public override string EditorTypeName => "TextEdit";
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;
        public TextBox MaskBox => box;

        public override string Text
        {
            get { return box.Text; }
            set { box.Text = value; }
        }

        internal override void SetDisplayText(string text) => box.Text = text ?? "";

        internal virtual void OnBoxTextChanged()
        {
            if (!InternalChange) SetEditValueFromText(ParseText(box.Text));
            OnTextChanged(EventArgs.Empty);
        }

        protected virtual object ParseText(string text) => text;

        public int SelectionStart { get { return box.SelectionStart; } set { box.SelectionStart = value; } }
        public int SelectionLength { get { return box.SelectionLength; } set { box.SelectionLength = value; } }
        public string SelectedText { get { return box.SelectedText; } set { box.SelectedText = value; } }
        public void Select(int start, int length) => box.Select(start, length);
        public override void SelectAll() => box.SelectAll();
        public void DeselectAll() => box.SelectionLength = 0;
        public void Copy() => box.Copy();
        public void Cut() => box.Cut();

        // Pasting goes through this control's WndProc as WM_PASTE, so overrides can check the text first.
        public void Paste()
        {
            PasteCount++;
            Message m = Message.Create(Handle, DevExpress.XtraEditors.MaskBox.WmPaste, IntPtr.Zero, IntPtr.Zero);
            WndProc(ref m);
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == DevExpress.XtraEditors.MaskBox.WmPaste) { box.PasteDirect(); return; }
            base.WndProc(ref m);
        }

        internal void PasteFromBox() => Paste();
        internal int PasteCount { get; private set; }

        internal void ForwardKeyDown(KeyEventArgs e) => OnKeyDown(e);
        internal void ForwardKeyPress(KeyPressEventArgs e) => OnKeyPress(e);
        internal void ForwardKeyUp(KeyEventArgs e) => OnKeyUp(e);

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (box.Visible) box.Focus();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutBox();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            box.Font = Font;
        }

        protected internal void LayoutBox()
        {
            if (box == null) return;
            Rectangle r = TextBounds;
            box.Bounds = new Rectangle(r.Left + 1, r.Top + Math.Max(0, (r.Height - box.PreferredHeight) / 2), Math.Max(0, r.Width - 2), box.PreferredHeight);
            box.Visible = Properties.TextEditStyle != TextEditStyles.HideTextEditor;
            box.ReadOnly = Properties.ReadOnly || Properties.TextEditStyle == TextEditStyles.DisableTextEditor;
            box.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
        }
    }

    public class MaskBox : TextBox
    {
        internal const int WmPaste = 0x302;
        private readonly TextEdit owner;
        private bool pasting;

        public MaskBox(TextEdit owner) { this.owner = owner; }

        internal void PasteDirect()
        {
            pasting = true;
            try { base.Paste(); } finally { pasting = false; }
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WmPaste && !pasting) { owner.PasteFromBox(); return; }
            base.WndProc(ref m);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            owner.OnBoxTextChanged();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            int pasted = owner.PasteCount;
            owner.ForwardKeyDown(e);
            if (e.KeyData == (Keys.Control | Keys.V))
            {
                if (!e.Handled && owner.PasteCount == pasted) owner.PasteFromBox();
                e.Handled = e.SuppressKeyPress = true;
            }
            if (!e.Handled) base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            owner.ForwardKeyPress(e);
            if (!e.Handled) base.OnKeyPress(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            owner.ForwardKeyUp(e);
            if (!e.Handled) base.OnKeyUp(e);
        }

    }

    public class ButtonEdit : TextEdit
    {
        public override string EditorTypeName => "ButtonEdit";
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        public event ButtonPressedEventHandler ButtonClick;

        // Without buttons of its own the editor shows its default one.
        protected virtual ButtonPredefines DefaultButtonKind => ButtonPredefines.Ellipsis;

        private System.Collections.Generic.IEnumerable<EditorButton> ShownButtons
        {
            get
            {
                if (Properties.Buttons.Count == 0) { yield return new EditorButton(DefaultButtonKind); yield break; }
                foreach (EditorButton button in Properties.Buttons) if (button.Visible) yield return button;
            }
        }

        protected int ButtonsWidth
        {
            get
            {
                int width = 0;
                foreach (EditorButton button in ShownButtons) width += button.Width > 0 ? button.Width : 17;
                return width;
            }
        }

        protected override Rectangle TextBounds
        {
            get { Rectangle r = base.TextBounds; r.Width = Math.Max(0, r.Width - ButtonsWidth); return r; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = ClientSize.Width - 1 - ButtonsWidth;
            foreach (EditorButton button in ShownButtons)
            {
                int width = button.Width > 0 ? button.Width : 17;
                Rectangle r = new Rectangle(x, 1, width, ClientSize.Height - 2);
                if (button.Kind == ButtonPredefines.Combo) ControlPaint.DrawComboButton(e.Graphics, r, Enabled ? ButtonState.Normal : ButtonState.Inactive);
                else { ControlPaint.DrawButton(e.Graphics, r, ButtonState.Normal); TextRenderer.DrawText(e.Graphics, button.Kind == ButtonPredefines.Ellipsis ? "..." : button.Caption, Font, r, ForeColor); }
                x += width;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            int x = ClientSize.Width - 1 - ButtonsWidth;
            foreach (EditorButton button in ShownButtons)
            {
                int width = button.Width > 0 ? button.Width : 17;
                if (e.X >= x && e.X < x + width) { OnClickButton(button); return; }
                x += width;
            }
            if (Properties.TextEditStyle == TextEditStyles.HideTextEditor) OnClickButton(null);
        }

        protected virtual void OnClickButton(EditorButton button)
        {
            ButtonPressedEventArgs e = new ButtonPressedEventArgs(button);
            ButtonClick?.Invoke(this, e);
            Properties.RaiseButtonClick(this, e);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }
    }

    public class PopupBaseEdit : ButtonEdit
    {
        private Form popupForm;

        public override string EditorTypeName => "PopupBaseEdit";
        protected override ButtonPredefines DefaultButtonKind => ButtonPredefines.Combo;
        public bool IsPopupOpen => popupForm != null && popupForm.Visible;
        protected internal Form PopupForm => popupForm;
        public event EventHandler Popup;
        public event EventHandler Closed;

        protected override void OnClickButton(EditorButton button)
        {
            if (button != null && button.Kind != ButtonPredefines.Combo) { base.OnClickButton(button); return; }
            if (IsPopupOpen) ClosePopup(); else ShowPopup();
        }

        protected virtual Control CreatePopupControl() => null;

        public void ShowPopup()
        {
            if (Properties.ReadOnly) return;
            Control content = CreatePopupControl();
            if (content == null) return;
            popupForm = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, TopMost = true };
            popupForm.ClientSize = content.Size;
            content.Dock = DockStyle.Fill;
            popupForm.Controls.Add(content);
            popupForm.Location = PointToScreen(new Point(0, Height));
            popupForm.Deactivate += (s, e) => ClosePopup();
            popupForm.Show(FindForm());
            Popup?.Invoke(this, EventArgs.Empty);
            OnPopupShown();
        }

        protected virtual void OnPopupShown() { }

        public void ClosePopup()
        {
            if (popupForm == null) return;
            Form form = popupForm;
            popupForm = null;
            form.Close();
            form.Dispose();
            Closed?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down)) { ShowPopup(); e.Handled = true; }
            else if (e.KeyCode == Keys.Escape && IsPopupOpen) { ClosePopup(); e.Handled = true; }
        }
    }

    public class PopupBaseAutoSearchEdit : PopupBaseEdit
    {
        public override string EditorTypeName => "PopupBaseAutoSearchEdit";
        public new RepositoryItemPopupBaseAutoSearchEdit Properties => (RepositoryItemPopupBaseAutoSearchEdit)base.Properties;
    }

    public class ComboBoxEdit : PopupBaseAutoSearchEdit
    {
        public override string EditorTypeName => "ComboBoxEdit";
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        public int SelectedIndex
        {
            get { return IndexOfValue(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? ItemValue(Properties.Items[value]) : null; }
        }

        public object SelectedItem
        {
            get { int i = SelectedIndex; return i < 0 ? null : Properties.Items[i]; }
            set { EditValue = value == null ? null : ItemValue(value); }
        }

        protected virtual object ItemValue(object item) => item;

        protected virtual int IndexOfValue(object value)
        {
            for (int i = 0; i < Properties.Items.Count; i++) if (Equals(ItemValue(Properties.Items[i]), value)) return i;
            return -1;
        }

        protected override object ParseText(string text)
        {
            foreach (object item in Properties.Items) if (Properties.GetDisplayText(ItemValue(item)) == text) return ItemValue(item);
            return text;
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            SelectedValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override Control CreatePopupControl()
        {
            ListBoxControl list = new ListBoxControl { IntegralHeight = false, Font = Font };
            list.DrawItem += (s, e) => Properties.RaiseDrawItem(new ListBoxDrawItemEventArgs(e, list.Items[e.Index], Properties.Appearance), e);
            list.DrawMode = DrawMode.OwnerDrawFixed;
            foreach (object item in Properties.Items) list.Items.Add(item);
            list.SelectedIndex = SelectedIndex;
            list.Size = new Size(Width, list.ItemHeight * Math.Max(1, Math.Min(Properties.DropDownRows, Properties.Items.Count)) + 4);
            list.MouseClick += (s, e) => { if (list.SelectedIndex >= 0) SelectedIndex = list.SelectedIndex; ClosePopup(); };
            list.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { SelectedIndex = list.SelectedIndex; ClosePopup(); } else if (e.KeyCode == Keys.Escape) ClosePopup(); };
            return list;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || IsPopupOpen || e.Alt) return;
            if (e.KeyCode == Keys.Down && SelectedIndex < Properties.Items.Count - 1) { SelectedIndex++; e.Handled = true; }
            else if (e.KeyCode == Keys.Up && SelectedIndex > 0) { SelectedIndex--; e.Handled = true; }
        }
    }

    public class ImageComboBoxEdit : ComboBoxEdit
    {
        public override string EditorTypeName => "ImageComboBoxEdit";
        public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)base.Properties;
        protected override object ItemValue(object item) => item is ImageComboBoxItem i ? i.Value : item;
    }

    public class LookUpEdit : PopupBaseAutoSearchEdit
    {
        public override string EditorTypeName => "LookUpEdit";
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;

        public int ItemIndex
        {
            get
            {
                IList list = Properties.DataSource as IList;
                if (list == null) return -1;
                for (int i = 0; i < list.Count; i++) if (Equals(Properties.GetValueMember(list[i]), EditValue)) return i;
                return -1;
            }
            set
            {
                IList list = Properties.DataSource as IList;
                EditValue = list != null && value >= 0 && value < list.Count ? Properties.GetValueMember(list[value]) : null;
            }
        }

        protected override Control CreatePopupControl()
        {
            IList list = Properties.DataSource as IList;
            if (list == null) return null;
            ListBox box = new ListBox { IntegralHeight = false, Font = Font };
            foreach (object row in list) box.Items.Add(Properties.GetDisplayText(Properties.GetValueMember(row)));
            box.SelectedIndex = ItemIndex;
            box.Size = new Size(Width, box.ItemHeight * Math.Max(1, Math.Min(Properties.DropDownRows, list.Count)) + 4);
            box.MouseClick += (s, e) => { ItemIndex = box.SelectedIndex; ClosePopup(); };
            return box;
        }
    }

    public class DateEditCalendar : UserControl
    {
        public DateEditCalendar(DateEdit owner)
        {
            MonthCalendar calendar = new MonthCalendar { MaxSelectionCount = 1, Location = new Point(0, 0) };
            if (owner.DateTime != DateTime.MinValue) calendar.SetDate(owner.DateTime);
            calendar.DateSelected += (s, e) => { owner.DateTime = e.Start; owner.ClosePopup(); };
            SimpleButton today = new SimpleButton { Text = "Today", Location = new Point(4, calendar.Height + 4), Width = 75 };
            today.Click += (s, e) => { owner.DateTime = DateTime.Today; owner.ClosePopup(); };
            SimpleButton clear = new SimpleButton { Text = "Clear", Location = new Point(today.Right + 4, calendar.Height + 4), Width = 75 };
            clear.Click += (s, e) => { owner.EditValue = null; owner.ClosePopup(); };
            Controls.AddRange(new Control[] { calendar, today, clear });
            Size = new Size(Math.Max(calendar.Width, clear.Right + 4), today.Bottom + 4);
        }
    }

    public class DateEdit : PopupBaseEdit
    {
        public override string EditorTypeName => "DateEdit";
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;

        public DateTime DateTime
        {
            get { return EditValue is DateTime d ? d : DateTime.MinValue; }
            set { EditValue = value; }
        }

        protected override object ParseText(string text)
        {
            if (string.IsNullOrEmpty(text)) return null;
            return DateTime.TryParse(text, out DateTime date) ? (object)date : text;
        }

        protected override Control CreatePopupControl() => new DateEditCalendar(this);
    }

    public class ListBoxDrawItemEventArgs : EventArgs
    {
        private readonly DrawItemEventArgs args;

        public ListBoxDrawItemEventArgs(DrawItemEventArgs args, object item, AppearanceObject appearance)
        {
            this.args = args;
            Item = item;
            Appearance = new AppearanceObject { Font = args.Font, ForeColor = args.ForeColor, BackColor = args.BackColor };
            Cache = new GraphicsCache(args.Graphics);
        }

        public object Item { get; }
        public int Index => args.Index;
        public Rectangle Bounds => args.Bounds;
        public Graphics Graphics => args.Graphics;
        public GraphicsCache Cache { get; }
        public AppearanceObject Appearance { get; }
        public DrawItemState State => (args.State & DrawItemState.Selected) != 0 ? DrawItemState.Selected : DrawItemState.None;
        public bool Handled { get; set; }
    }
    public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public int ItemCount => Items.Count;
        public new BorderStyles BorderStyle { get; set; }
        public bool HotTrackItems { get; set; }
        public void BeginInit() => BeginUpdate();
        public void EndInit() => EndUpdate();

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            if (e.Index < 0 || e.Index >= Items.Count) return;
            e.DrawBackground();
            TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.LeftAndRightPadding);
        }
    }

    public class LabelControl : Label
    {
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return AutoSize ? LabelAutoSizeMode.Default : LabelAutoSizeMode.None; }
            set { AutoSize = value != LabelAutoSizeMode.None; }
        }
    }

    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public class PanelControl : Panel, ISupportInitialize
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public new BorderStyles BorderStyle { get; set; }
        public void BeginInit() => SuspendLayout();
        public void EndInit() => ResumeLayout();
    }

    public class SimpleButton : Button
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class XtraForm : Form
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class XtraUserControl : UserControl
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class VScrollBar : System.Windows.Forms.VScrollBar { }
    public class HScrollBar : System.Windows.Forms.HScrollBar { }
}
