// Replaces DevExpress (XtraEditors.Controls, .Drawing, .ViewInfo, .Registrator, XtraTab) for this project.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Controls
{
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public enum ExceptionMode { Default, DisplayError, ThrowException, NoAction, Ignore }

    public enum ButtonPredefines { Glyph, Combo, Ellipsis, Delete, OK, Plus, Minus, Redo, Undo, Down, Up, Left, Right, Close, DropDown }

    public enum StringId { None }

    public class ChangingEventArgs : System.ComponentModel.CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class InvalidValueExceptionEventArgs : EventArgs
    {
        public InvalidValueExceptionEventArgs(string errorText, object value) { ErrorText = errorText; Value = value; }
        public string ErrorText { get; set; }
        public object Value { get; }
        public string WindowCaption { get; set; } = "";
        public ExceptionMode ExceptionMode { get; set; } = ExceptionMode.DisplayError;
    }
    public delegate void InvalidValueExceptionEventHandler(object sender, InvalidValueExceptionEventArgs e);

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public int Width { get; set; } = -1;
        public object Tag { get; set; }
        public Image Image { get; set; }
    }

    public class EditorButtonCollection : CollectionBase
    {
        public EditorButton this[int index] => (EditorButton)InnerList[index];
        public int Add(EditorButton button) => List.Add(button);
        public void AddRange(EditorButton[] buttons) { foreach (EditorButton button in buttons) Add(button); }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ComboBoxItemCollection : CollectionBase
    {
        public object this[int index] { get { return InnerList[index]; } set { List[index] = value; } }
        public int Add(object item) => List.Add(item);
        public void AddRange(object[] items) { foreach (object item in items) Add(item); }
        public void AddRange(ICollection items) { foreach (object item in items) Add(item); }
        public void Insert(int index, object item) => List.Insert(index, item);
        public void Remove(object item) => List.Remove(item);
        public int IndexOf(object item) => InnerList.IndexOf(item);
        public bool Contains(object item) => InnerList.Contains(item);
        public void BeginUpdate() { }
        public void EndUpdate() { }
    }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem() { }
        public ImageComboBoxItem(object value) : this(Convert.ToString(value), value, -1) { }
        public ImageComboBoxItem(string description, object value) : this(description, value, -1) { }
        public ImageComboBoxItem(string description, int imageIndex) : this(description, null, imageIndex) { }
        public ImageComboBoxItem(string description, object value, int imageIndex) { Description = description; Value = value; ImageIndex = imageIndex; }
        public string Description { get; set; } = "";
        public object Value { get; set; }
        public int ImageIndex { get; set; } = -1;
        public override string ToString() => Description;
    }

    public class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        public new ImageComboBoxItem this[int index] => (ImageComboBoxItem)InnerList[index];
        public int Add(ImageComboBoxItem item) => base.Add(item);
        public void AddRange(ImageComboBoxItem[] items) { foreach (ImageComboBoxItem item in items) Add(item); }
        public ImageComboBoxItem GetItem(object value)
        {
            foreach (ImageComboBoxItem item in InnerList) if (Equals(item.Value, value)) return item;
            return null;
        }
    }

    public class Localizer
    {
        private static Localizer active = new Localizer();

        public static Localizer Active
        {
            get { return active; }
            set { active = value ?? new Localizer(); }
        }

        public virtual string GetLocalizedString(StringId id) => id.ToString();
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    public class BaseEditViewInfo : ObjectInfoArgs
    {
        public BaseEditViewInfo(RepositoryItem item) { Item = item; }
        public RepositoryItem Item { get; }
        public object EditValue { get; set; }
        public string DisplayText { get; set; } = "";
        public AppearanceObject PaintAppearance { get; } = new AppearanceObject();
    }

    public class TextEditViewInfo : BaseEditViewInfo { public TextEditViewInfo(RepositoryItem item) : base(item) { } }
    public class ButtonEditViewInfo : TextEditViewInfo { public ButtonEditViewInfo(RepositoryItem item) : base(item) { } }
    public class PopupBaseEditViewInfo : ButtonEditViewInfo { public PopupBaseEditViewInfo(RepositoryItem item) : base(item) { } }
    public class ComboBoxViewInfo : PopupBaseEditViewInfo { public ComboBoxViewInfo(RepositoryItem item) : base(item) { } }
    public class ImageComboBoxEditViewInfo : ComboBoxViewInfo { public ImageComboBoxEditViewInfo(RepositoryItem item) : base(item) { } }
    public class LookUpEditViewInfo : PopupBaseEditViewInfo { public LookUpEditViewInfo(RepositoryItem item) : base(item) { } }
    public class DateEditViewInfo : PopupBaseEditViewInfo { public DateEditViewInfo(RepositoryItem item) : base(item) { } }
}

namespace DevExpress.XtraEditors.Drawing
{
    public class ControlGraphicsInfoArgs
    {
        public ControlGraphicsInfoArgs(BaseEditViewInfo viewInfo, GraphicsCache cache, Rectangle bounds) { ViewInfo = viewInfo; Cache = cache; Bounds = bounds; }
        public BaseEditViewInfo ViewInfo { get; }
        public GraphicsCache Cache { get; }
        public Graphics Graphics => Cache.Graphics;
        public Rectangle Bounds { get; }
    }

    public class BaseEditPainter
    {
        public virtual void Draw(ControlGraphicsInfoArgs info)
        {
            if (info.ViewInfo.Item is RepositoryItemTextEdit text && text.TextEditStyle != Controls.TextEditStyles.HideTextEditor) return;
            DrawText(info);
        }

        protected virtual void DrawText(ControlGraphicsInfoArgs info)
        {
            BaseEditViewInfo viewInfo = info.ViewInfo;
            TextRenderer.DrawText(info.Graphics, viewInfo.DisplayText, viewInfo.PaintAppearance.Font, viewInfo.Bounds, viewInfo.PaintAppearance.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.LeftAndRightPadding);
        }
    }

    public class TextEditPainter : BaseEditPainter { }
    public class ButtonEditPainter : TextEditPainter { }
    public class ComboBoxPainter : ButtonEditPainter { }
    public class ImageComboBoxEditPainter : ComboBoxPainter { }

    public class GridFilterButtonInfoArgs : StyleObjectInfoArgs { }

    public class GridSmartSkinFilterButtonPainter : ObjectPainter
    {
        public GridSmartSkinFilterButtonPainter(UserLookAndFeel lookAndFeel) { LookAndFeel = lookAndFeel; }
        public UserLookAndFeel LookAndFeel { get; }

        public override void DrawObject(ObjectInfoArgs e)
        {
            Graphics g = e.Graphics ?? e.Cache?.Graphics;
            if (g == null) return;
            ButtonState state = e.State == ObjectState.Pressed ? ButtonState.Pushed : ButtonState.Normal;
            ControlPaint.DrawButton(g, e.Bounds, state);
            Brush brush = e.State == ObjectState.Selected ? SystemBrushes.Highlight : SystemBrushes.ControlText;
            int x = e.Bounds.Left + e.Bounds.Width / 2, y = e.Bounds.Top + e.Bounds.Height / 2;
            g.FillPolygon(brush, new[] { new Point(x - 3, y - 2), new Point(x + 4, y - 2), new Point(x, y + 2) });
        }
    }
}

namespace DevExpress.XtraEditors.Registrator
{
    [AttributeUsage(AttributeTargets.Class)]
    public class UserRepositoryItemAttribute : Attribute
    {
        public UserRepositoryItemAttribute(string registerMethodName) { RegisterMethodName = registerMethodName; }
        public string RegisterMethodName { get; }
    }

    public class EditorClassInfo
    {
        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, BaseEditPainter painter, bool designTimeVisible)
            : this(name, editorType, propertiesType, viewInfoType, painter, designTimeVisible, null) { }

        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, BaseEditPainter painter, bool designTimeVisible, Image image)
            : this(name, editorType, propertiesType, viewInfoType, painter, designTimeVisible, image, null) { }

        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, BaseEditPainter painter, bool designTimeVisible, Image image, Type accessibleType)
        {
            Name = name; EditorType = editorType; PropertiesType = propertiesType; ViewInfoType = viewInfoType;
            Painter = painter; DesignTimeVisible = designTimeVisible; Image = image; AccessibleType = accessibleType;
        }

        public string Name { get; }
        public Type EditorType { get; }
        public Type PropertiesType { get; }
        public Type ViewInfoType { get; }
        public BaseEditPainter Painter { get; }
        public bool DesignTimeVisible { get; }
        public Image Image { get; }
        public Type AccessibleType { get; }
    }

    public class EditorClassInfoCollection : CollectionBase
    {
        public EditorClassInfo this[string name]
        {
            get
            {
                foreach (EditorClassInfo info in InnerList) if (info.Name == name) return info;
                return null;
            }
        }

        // A later registration under the same name replaces the earlier one.
        public void Add(EditorClassInfo info)
        {
            EditorClassInfo existing = this[info.Name];
            if (existing != null) InnerList.Remove(existing);
            InnerList.Add(info);
        }
    }

    public class EditorRegistrationInfo
    {
        public static EditorRegistrationInfo Default { get; } = new EditorRegistrationInfo();

        private EditorRegistrationInfo()
        {
            Register("BaseEdit", typeof(BaseEdit), typeof(RepositoryItem), typeof(BaseEditViewInfo), new BaseEditPainter());
            Register("TextEdit", typeof(TextEdit), typeof(RepositoryItemTextEdit), typeof(TextEditViewInfo), new TextEditPainter());
            Register("ButtonEdit", typeof(ButtonEdit), typeof(RepositoryItemButtonEdit), typeof(ButtonEditViewInfo), new ButtonEditPainter());
            Register("PopupBaseEdit", typeof(PopupBaseEdit), typeof(RepositoryItemPopupBase), typeof(PopupBaseEditViewInfo), new ButtonEditPainter());
            Register("PopupBaseAutoSearchEdit", typeof(PopupBaseAutoSearchEdit), typeof(RepositoryItemPopupBaseAutoSearchEdit), typeof(PopupBaseEditViewInfo), new ButtonEditPainter());
            Register("ComboBoxEdit", typeof(ComboBoxEdit), typeof(RepositoryItemComboBox), typeof(ComboBoxViewInfo), new ComboBoxPainter());
            Register("ImageComboBoxEdit", typeof(ImageComboBoxEdit), typeof(RepositoryItemImageComboBox), typeof(ImageComboBoxEditViewInfo), new ImageComboBoxEditPainter());
            Register("LookUpEdit", typeof(LookUpEdit), typeof(RepositoryItemLookUpEdit), typeof(LookUpEditViewInfo), new ButtonEditPainter());
            Register("DateEdit", typeof(DateEdit), typeof(RepositoryItemDateEdit), typeof(DateEditViewInfo), new ButtonEditPainter());
        }

        private void Register(string name, Type editor, Type properties, Type viewInfo, BaseEditPainter painter) =>
            Editors.Add(new EditorClassInfo(name, editor, properties, viewInfo, painter, true));

        public EditorClassInfoCollection Editors { get; } = new EditorClassInfoCollection();

        internal RepositoryItem CreateRepositoryItem(string editorTypeName, Type editorType)
        {
            EditorClassInfo info = Editors[editorTypeName];
            for (Type type = editorType; info == null && type != null; type = type.BaseType)
                foreach (EditorClassInfo candidate in Editors) if (candidate.EditorType == type) { info = candidate; break; }
            return (RepositoryItem)Activator.CreateInstance(info.PropertiesType, true);
        }
    }
}

namespace DevExpress.XtraEditors.Container
{
    public class EditorContainer : Control { }
}

namespace DevExpress.XtraTab
{
    public class XtraTabPage : Panel
    {
        public XtraTabPage() { }
        public XtraTabPage(string text) { Text = text; }
    }

    public class XtraTabPageCollection : CollectionBase
    {
        private readonly XtraTabControl owner;
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }
        public XtraTabPage this[int index] => (XtraTabPage)InnerList[index];
        public int Add(XtraTabPage page) => List.Add(page);
        public XtraTabPage Add(string text) { XtraTabPage page = new XtraTabPage(text); Add(page); return page; }
        public void AddRange(XtraTabPage[] pages) { foreach (XtraTabPage page in pages) Add(page); }
        public int IndexOf(XtraTabPage page) => InnerList.IndexOf(page);

        protected override void OnInsertComplete(int index, object value) => owner.OnPageAdded((XtraTabPage)value);
        protected override void OnRemoveComplete(int index, object value) => owner.OnPageRemoved((XtraTabPage)value);
    }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class XtraTabControl : Control
    {
        private const int HeaderHeight = 22;
        private XtraTabPage selected;

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            Padding = new Padding(0, HeaderHeight, 0, 0);
        }

        public XtraTabPageCollection TabPages { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public event TabPageChangedEventHandler SelectedPageChanged;

        public XtraTabPage SelectedTabPage
        {
            get { return selected; }
            set
            {
                if (value == selected) return;
                XtraTabPage prev = selected;
                selected = value;
                foreach (XtraTabPage page in TabPages) page.Visible = page == value;
                Invalidate();
                SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, value));
            }
        }

        public int SelectedTabPageIndex
        {
            get { return TabPages.IndexOf(selected); }
            set { SelectedTabPage = value >= 0 && value < TabPages.Count ? TabPages[value] : null; }
        }

        internal void OnPageAdded(XtraTabPage page)
        {
            page.Dock = DockStyle.Fill;
            page.Visible = false;
            Controls.Add(page);
            if (selected == null) SelectedTabPage = page;
            Invalidate();
        }

        internal void OnPageRemoved(XtraTabPage page)
        {
            Controls.Remove(page);
            if (selected == page) SelectedTabPageIndex = 0;
            Invalidate();
        }

        private Rectangle HeaderBounds(int index)
        {
            int x = 0;
            for (int i = 0; i < index; i++) x += TextRenderer.MeasureText(TabPages[i].Text, Font).Width + 16;
            return new Rectangle(x, 0, TextRenderer.MeasureText(TabPages[index].Text, Font).Width + 16, HeaderHeight);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; i < TabPages.Count; i++)
            {
                Rectangle r = HeaderBounds(i);
                ControlPaint.DrawButton(e.Graphics, r, TabPages[i] == selected ? ButtonState.Pushed : ButtonState.Normal);
                TextRenderer.DrawText(e.Graphics, TabPages[i].Text, Font, r, ForeColor);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            for (int i = 0; i < TabPages.Count; i++)
                if (HeaderBounds(i).Contains(e.Location)) SelectedTabPageIndex = i;
        }
    }
}
