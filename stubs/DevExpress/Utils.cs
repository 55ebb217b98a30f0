// Replaces DevExpress (Utils, Utils.Drawing, Utils.Serializing, Utils.Menu, LookAndFeel, Accessibility) for this project.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class HideException : Exception { }

    public class AppearanceObject
    {
        public Color BackColor { get; set; } = SystemColors.Window;
        public Color ForeColor { get; set; } = SystemColors.WindowText;
        public Font Font { get; set; } = Control.DefaultFont;
        public bool Options { get; set; }

        public void DrawBackground(Drawing.GraphicsCache cache, Rectangle bounds)
        {
            using (SolidBrush brush = new SolidBrush(BackColor)) cache.Graphics.FillRectangle(brush, bounds);
        }
    }

    public enum FormatType { None, Numeric, DateTime, Custom }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container.Add(this); }
        public ImageList.ImageCollection Images => list.Images;
        public Size ImageSize { get { return list.ImageSize; } set { list.ImageSize = value; } }
        public void BeginInit() { }
        public void EndInit() { }
        private readonly ImageList list = new ImageList();
    }
}

namespace DevExpress.Utils.Drawing
{
    public enum ObjectState { Normal = 0, Hot = 1, Pressed = 2, Disabled = 4, Selected = 8 }

    public class GraphicsCache
    {
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; }
    }

    public class ObjectInfoArgs
    {
        public Rectangle Bounds { get; set; }
        public ObjectState State { get; set; }
        public GraphicsCache Cache { get; set; }
        public Graphics Graphics { get; set; }
    }

    public class StyleObjectInfoArgs : ObjectInfoArgs { }

    public class ObjectPainter
    {
        public virtual Rectangle GetObjectClientRectangle(ObjectInfoArgs e) => Rectangle.Inflate(e.Bounds, -2, -2);
        public virtual Rectangle CalcObjectMinBounds(ObjectInfoArgs e) => new Rectangle(0, 0, 14, 14);
        public virtual void DrawObject(ObjectInfoArgs e) { }
    }

    public class HeaderObjectPainter : ObjectPainter { }

    public class DrawElementInfo
    {
        public DrawElementInfo(ObjectPainter painter, ObjectInfoArgs info) { ElementPainter = painter; ElementInfo = info; }
        public ObjectPainter ElementPainter { get; }
        public ObjectInfoArgs ElementInfo { get; }
        public bool RequireTotalBounds { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class DrawElementInfoCollection : IEnumerable
    {
        private readonly List<DrawElementInfo> list = new List<DrawElementInfo>();
        public int Count => list.Count;
        public DrawElementInfo this[int index] => list[index];

        public DrawElementInfo Add(ObjectPainter painter, ObjectInfoArgs info)
        {
            DrawElementInfo element = new DrawElementInfo(painter, info);
            list.Add(element);
            return element;
        }

        public DrawElementInfo Find(Type infoType) => list.FirstOrDefault(e => infoType.IsInstanceOfType(e.ElementInfo));

        // Places the elements at the right end of the client rectangle, last element outermost.
        public void CalcBounds(ObjectInfoArgs owner, GraphicsCache cache, Rectangle client, Rectangle total)
        {
            int right = client.Right;
            for (int i = list.Count - 1; i >= 0; i--)
            {
                DrawElementInfo element = list[i];
                Rectangle size = element.ElementPainter.CalcObjectMinBounds(element.ElementInfo);
                Rectangle area = element.RequireTotalBounds ? total : client;
                element.ElementInfo.Bounds = new Rectangle(right - size.Width, area.Top + (area.Height - size.Height) / 2, size.Width, size.Height);
                right -= size.Width;
            }
        }

        public IEnumerator GetEnumerator() => list.GetEnumerator();
    }
}

namespace DevExpress.Utils.Serializing
{
    public enum XtraSerializationVisibility { Hidden, Visible, Content, Collection, Reference, SimpleCollection, NameCollection }

    public enum XtraSerializationFlags { None = 0, DefaultValue = 1 }

    [AttributeUsage(AttributeTargets.Property)]
    public class XtraSerializablePropertyAttribute : Attribute
    {
        public XtraSerializablePropertyAttribute() : this(XtraSerializationVisibility.Visible) { }
        public XtraSerializablePropertyAttribute(XtraSerializationVisibility visibility) { Visibility = visibility; }
        public XtraSerializablePropertyAttribute(XtraSerializationVisibility visibility, bool useCreateItem) : this(visibility) { UseCreateItem = useCreateItem; }
        public XtraSerializablePropertyAttribute(XtraSerializationVisibility visibility, bool useCreateItem, bool useFindItem, bool clearCollection, int order)
            : this(visibility, useCreateItem)
        {
            UseFindItem = useFindItem; ClearCollection = clearCollection; Order = order;
        }
        public XtraSerializationVisibility Visibility { get; }
        public bool UseCreateItem { get; }
        public bool UseFindItem { get; }
        public bool ClearCollection { get; }
        public int Order { get; }
    }

    public class XtraItemEventArgs : EventArgs
    {
        public XtraItemEventArgs(object owner, object collection, object item, int index) { Owner = owner; Collection = collection; Item = item; Index = index; }
        public object Owner { get; }
        public object Collection { get; }
        public object Item { get; }
        public int Index { get; }
    }
}

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) : this(caption) { if (click != null) Click += click; }
        public string Caption { get; set; } = "";
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool BeginGroup { get; set; }
        public object Tag { get; set; }
        public Image Image { get; set; }
        public event EventHandler Click;

        public virtual void OnClick() => Click?.Invoke(this, EventArgs.Empty);

        internal virtual ToolStripItem CreateToolStripItem()
        {
            ToolStripMenuItem item = new ToolStripMenuItem(Caption, Image) { Enabled = Enabled, Visible = Visible };
            item.Click += (s, e) => OnClick();
            return item;
        }
    }

    public class DXMenuCheckItem : DXMenuItem
    {
        public DXMenuCheckItem() { }
        public DXMenuCheckItem(string caption) : base(caption) { }
        public DXMenuCheckItem(string caption, bool check) : base(caption) { Checked = check; }
        public bool Checked { get; set; }
        public event EventHandler CheckedChanged;

        public override void OnClick()
        {
            Checked = !Checked;
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            base.OnClick();
        }

        internal override ToolStripItem CreateToolStripItem()
        {
            ToolStripMenuItem item = (ToolStripMenuItem)base.CreateToolStripItem();
            item.Checked = Checked;
            return item;
        }
    }

    public class DXMenuItemCollection : CollectionBase
    {
        public DXMenuItem this[int index] => (DXMenuItem)InnerList[index];
        public DXMenuItem Add(DXMenuItem item) { InnerList.Add(item); return item; }
        public void Insert(int index, DXMenuItem item) => InnerList.Insert(index, item);
        public void Remove(DXMenuItem item) => InnerList.Remove(item);
        public int IndexOf(DXMenuItem item) => InnerList.IndexOf(item);
    }

    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem() { }
        public DXSubMenuItem(string caption) : base(caption) { }
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();

        internal override ToolStripItem CreateToolStripItem()
        {
            ToolStripMenuItem item = new ToolStripMenuItem(Caption, Image) { Enabled = Enabled, Visible = Visible };
            AddItems(item.DropDownItems);
            return item;
        }

        internal void AddItems(ToolStripItemCollection target)
        {
            foreach (DXMenuItem child in Items)
            {
                if (child.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(child.CreateToolStripItem());
            }
        }
    }

    public class DXPopupMenu : DXSubMenuItem
    {
        public void Show(Control control, Point point)
        {
            ContextMenuStrip strip = new ContextMenuStrip();
            AddItems(strip.Items);
            strip.Closed += (s, e) => control.BeginInvoke(new Action(strip.Dispose));
            strip.Show(control, point);
        }
    }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        public string SkinName { get; set; } = "";
    }
}

namespace DevExpress.Accessibility
{
    public class BaseAccessible { }
    public class PopupEditAccessible : BaseAccessible { }
}
