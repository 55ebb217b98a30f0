// Replaces DevExpress (XtraEditors.Repository) for this project: repository items, the settings an editor is made from.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        private int updateCount;

        public virtual string EditorTypeName => "BaseEdit";
        public string Name { get; set; } = "";
        public bool ReadOnly { get; set; }
        public bool AutoHeight { get; set; } = true;
        public object Tag { get; set; }
        public BaseEdit OwnerEdit { get; private set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public string NullText { get; set; } = "";
        public event EventHandler EditValueChanged;
        public event ButtonPressedEventHandler ButtonClick;
        public bool IsLockUpdate => updateCount > 0;

        internal void SetOwnerEdit(BaseEdit edit)
        {
            OwnerEdit = edit;
            edit.EditValueChanged += (s, e) => EditValueChanged?.Invoke(s, e);
        }

        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) => ButtonClick?.Invoke(sender, e);

        public void BeginInit() => BeginUpdate();
        public void EndInit() => EndUpdate();
        public virtual void BeginUpdate() => updateCount++;

        public virtual void EndUpdate()
        {
            if (updateCount > 0) updateCount--;
            if (updateCount == 0) OnPropertiesChanged();
        }

        protected virtual void OnPropertiesChanged()
        {
            (OwnerEdit as TextEdit)?.LayoutBox();
            OwnerEdit?.RefreshText();
            OwnerEdit?.Invalidate();
        }

        public virtual void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                ReadOnly = item.ReadOnly;
                AutoHeight = item.AutoHeight;
                NullText = item.NullText;
                Tag = item.Tag;
                EditValueChanged = item.EditValueChanged;
                ButtonClick = item.ButtonClick;
            }
            finally
            {
                EndUpdate();
            }
        }

        public virtual string GetDisplayText(object editValue)
        {
            if (editValue == null || editValue is DBNull) return NullText;
            if (!string.IsNullOrEmpty(DisplayFormat.FormatString) && editValue is IFormattable formattable)
                return formattable.ToString(DisplayFormat.FormatString, null);
            return editValue.ToString();
        }

        public virtual BaseEdit CreateEditor()
        {
            EditorClassInfo info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
            return info != null ? (BaseEdit)Activator.CreateInstance(info.EditorType, true) : new TextEdit();
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private TextEditStyles textEditStyle;
        private int maxLength;

        public override string EditorTypeName => "TextEdit";

        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set { textEditStyle = value; if (!IsLockUpdate) OnPropertiesChanged(); }
        }

        public int MaxLength
        {
            get { return maxLength; }
            set { maxLength = value; if (!IsLockUpdate) OnPropertiesChanged(); }
        }

        public CharacterCasing CharacterCasing { get; set; }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                if (item is RepositoryItemTextEdit source)
                {
                    textEditStyle = source.textEditStyle;
                    maxLength = source.maxLength;
                    CharacterCasing = source.CharacterCasing;
                }
            }
            finally
            {
                EndUpdate();
            }
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public override string EditorTypeName => "ButtonEdit";
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public BorderStyles ButtonsStyle { get; set; }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                if (item is RepositoryItemButtonEdit source)
                {
                    ButtonsStyle = source.ButtonsStyle;
                    Buttons.Clear();
                    foreach (EditorButton button in source.Buttons) Buttons.Add(button);
                }
            }
            finally
            {
                EndUpdate();
            }
        }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public override string EditorTypeName => "PopupBaseEdit";
        public int DropDownRows { get; set; } = 7;

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemPopupBase source) DropDownRows = source.DropDownRows;
        }
    }

    public class RepositoryItemPopupBaseAutoSearchEdit : RepositoryItemPopupBase
    {
        public override string EditorTypeName => "PopupBaseAutoSearchEdit";
        public bool AutoComplete { get; set; } = true;

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemPopupBaseAutoSearchEdit source) AutoComplete = source.AutoComplete;
        }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBaseAutoSearchEdit
    {
        public override string EditorTypeName => "ComboBoxEdit";
        private ComboBoxItemCollection items;
        public ComboBoxItemCollection Items => items ?? (items = CreateItemCollection());
        protected virtual ComboBoxItemCollection CreateItemCollection() => new ComboBoxItemCollection();
        public event ListBoxDrawItemEventHandler DrawItem;
        public new ComboBoxEdit OwnerEdit => base.OwnerEdit as ComboBoxEdit;

        internal void RaiseDrawItem(ListBoxDrawItemEventArgs e, DrawItemEventArgs args)
        {
            DrawItem?.Invoke(OwnerEdit, e);
            if (e.Handled) return;
            args.DrawBackground();
            Rectangle text = args.Bounds;
            Image image = GetItemImage(e.Item);
            if (image != null)
            {
                args.Graphics.DrawImage(image, text.Left + 1, text.Top + (text.Height - image.Height) / 2);
                text = new Rectangle(text.Left + image.Width + 2, text.Top, Math.Max(0, text.Width - image.Width - 2), text.Height);
            }
            TextRenderer.DrawText(args.Graphics, GetItemText(e.Item), args.Font, text, args.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.LeftAndRightPadding);
        }

        protected virtual string GetItemText(object item) => Convert.ToString(item);
        protected virtual Image GetItemImage(object item) => null;

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                if (item is RepositoryItemComboBox source)
                {
                    if (source.Items != Items)
                    {
                        ((IList)Items).Clear();
                        foreach (object i in source.Items) Items.Add(i);
                    }
                    DrawItem = source.DrawItem;
                }
            }
            finally
            {
                EndUpdate();
            }
        }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public override string EditorTypeName => "ImageComboBoxEdit";
        public new ImageComboBoxItemCollection Items => (ImageComboBoxItemCollection)base.Items;
        protected override ComboBoxItemCollection CreateItemCollection() => new ImageComboBoxItemCollection();
        public object SmallImages { get; set; }
        public object LargeImages { get; set; }
        public new ImageComboBoxEdit OwnerEdit => base.OwnerEdit as ImageComboBoxEdit;

        public override string GetDisplayText(object editValue)
        {
            foreach (ImageComboBoxItem item in Items) if (Equals(item.Value, editValue)) return item.Description;
            return base.GetDisplayText(editValue);
        }

        protected override string GetItemText(object item) => item is ImageComboBoxItem i ? i.Description : base.GetItemText(item);

        protected override Image GetItemImage(object item)
        {
            int index = item is ImageComboBoxItem i ? i.ImageIndex : -1;
            ImageList.ImageCollection images = SmallImages is ImageList list ? list.Images : (SmallImages as ImageCollection)?.Images;
            return images != null && index >= 0 && index < images.Count ? images[index] : null;
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                if (item is RepositoryItemImageComboBox source)
                {
                    SmallImages = source.SmallImages;
                    LargeImages = source.LargeImages;
                }
            }
            finally
            {
                EndUpdate();
            }
        }
    }

    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBaseAutoSearchEdit
    {
        public object DataSource { get; set; }
        public string DisplayMember { get; set; } = "";
        public string ValueMember { get; set; } = "";

        internal object GetValueMember(object row) =>
            string.IsNullOrEmpty(ValueMember) || row == null ? row : TypeDescriptor.GetProperties(row)[ValueMember]?.GetValue(row);

        public override string GetDisplayText(object editValue)
        {
            if (DataSource is IList list && !string.IsNullOrEmpty(DisplayMember))
                foreach (object row in list)
                    if (Equals(GetValueMember(row), editValue)) return Convert.ToString(TypeDescriptor.GetProperties(row)[DisplayMember]?.GetValue(row));
            return base.GetDisplayText(editValue);
        }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemLookUpEditBase source)
            {
                DataSource = source.DataSource;
                DisplayMember = source.DisplayMember;
                ValueMember = source.ValueMember;
            }
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public override string EditorTypeName => "LookUpEdit";
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public override string EditorTypeName => "DateEdit";
        public DateTime MinValue { get; set; }
        public DateTime MaxValue { get; set; }

        public override string GetDisplayText(object editValue) =>
            editValue is DateTime date && string.IsNullOrEmpty(DisplayFormat.FormatString) ? date.ToShortDateString() : base.GetDisplayText(editValue);
    }

    public class RepositoryItemCollection : CollectionBase
    {
        public RepositoryItem this[int index] => (RepositoryItem)InnerList[index];
        public int Add(RepositoryItem item) => List.Add(item);
        public void AddRange(RepositoryItem[] items) { foreach (RepositoryItem item in items) Add(item); }
        public void Remove(RepositoryItem item) => List.Remove(item);
    }
}
