/*
 * Provides the item collection, the designer converter and the drop-down form behind an image
 * combo box. The collection holds no items of its own and forwards every read and write to the
 * owning combo box. The converter tells the designer to rebuild an item with its parameterless
 * constructor. The drop-down form lists one row per image in an ImageList, followed by one
 * translated text row. It draws each row with its image and text, records the chosen row in
 * SelectedItem and then raises ItemSelected.
 */
namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using Melvemex.Shared.General.UserinterfaceLayer.General;
    using System.ComponentModel.Design.Serialization;
    using System.Reflection;
	using System.Globalization;
	using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    /// <summary>
    /// Represents a collection of <see cref="DaltavoImageComboBoxItem"/> objects of an image combo box.
    /// </summary>
    public sealed class DaltavoImageComboBoxItemCollection : ICollection, IList, IEnumerable
    {
        
		#region Instance Properties and Fields
        /// <summary>
        /// Combo box that actually stores the items; every member of this collection forwards to
        /// it, so the collection and the control always agree.
        /// </summary>
        private DaltavoImageComboBox owner;
        
		#endregion
		
		#region Constructors and Destructors
        
		public DaltavoImageComboBoxItemCollection(DaltavoImageComboBox owner)
        {
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            this.owner = owner;
        }
        
		#endregion

		#region Public Interface

		/// <summary>
		/// Gets or sets the <see cref="DaltavoImageComboBoxItem"/> at the specified index.
		/// </summary>
        [Browsable(false)]
        public Melvemex.Shared.General.UserinterfaceLayer.General.DaltavoImageComboBoxItem this[int index]
        {
            // Index checks and storage are left to the owner's GetItem and SetItem.
            get{return owner.GetItem(index);}
            set{owner.SetItem(index, value);}
        }

		/// <summary>
		/// Gets the number of <see cref="DaltavoImageComboBoxItem"/> objects in a collection.
		/// </summary>
        public int Count
        {
			// Read from the owner on each call, so the value changes as soon as items are inserted
			// or removed through the owner.
			get{return owner.GetCount();}
		}
        
		/// <summary>
		/// Gets a value indicating whether the collection is read-only.
		/// </summary>
		public bool IsReadOnly
		{
			get{return false;}
		}
		
		#endregion

		#region Interface IEnumerator

		/// <summary>
		/// Returns an enumerator that can iterate through the collection.
		/// </summary>
        public IEnumerator GetEnumerator()
        {
			// Enumeration also comes from the owner, so CopyTo and ICollection callers see the
			// same order as the control.
			return owner.GetEnumerator();
		}

		#endregion

		#region Interface ICollection
        
        /// <summary>
        /// Copies items in enumeration order into array from index onward; Array.SetValue throws
        /// once the array runs out of room, leaving the items already copied in place.
        /// </summary>
        void ICollection.CopyTo(Array array, int index)
        {
            IEnumerator enumerator = GetEnumerator();
            while (enumerator.MoveNext())
            {
                array.SetValue(enumerator.Current, index++);
            }
        }
        
        bool ICollection.IsSynchronized
        {
            get{return false;}
        }
        
        /// <summary>
        /// The collection itself is the lock object, and IsSynchronized reports false, so callers
        /// must lock on it themselves.
        /// </summary>
        object ICollection.SyncRoot
        {
            get{return this;}
        }
        #endregion

		#region Interface IList
        
        object IList.this[int index]
        {
            get{return this[index];}
            // A value that is not a DaltavoImageComboBoxItem becomes null through the as cast and
            // is passed to the owner as null.
            set{this[index] = value as DaltavoImageComboBoxItem;}
        }
        
        bool IList.Contains(object value)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Non-item values reach Add as null, as with the IList indexer.
        /// </summary>
        int IList.Add(object value)
        {
            DaltavoImageComboBoxItem item = value as DaltavoImageComboBoxItem;
            return Add(item);
        }
        
        bool IList.IsFixedSize
        {
            get{return false;}
        }
        
        int IList.IndexOf(object value)
        {
			throw new NotSupportedException();
        }

		/// <summary>
		/// Not supported.
		/// </summary>
        public bool Contains(object value)
        {
            throw new NotSupportedException();
        }

		/// <summary>
		/// Not supported.
		/// </summary>
        public int IndexOf(object value)
        {
            throw new NotSupportedException();
        }

		/// <summary>
		/// Inserts a <see cref="DaltavoImageComboBoxItem"/> into the collection.
		/// </summary>
        public void Insert(int index, DaltavoImageComboBoxItem item)
        {
            owner.InsertItem(index, item);
		}

		/// <summary>
		/// Adds a <see cref="DaltavoImageComboBoxItem"/> object onto the end of the collection.
		/// </summary>
        public int Add(DaltavoImageComboBoxItem item)
        {
			// Appends by inserting at the current Count and returns whatever index the owner's
			// InsertItem reports.
			return owner.InsertItem(Count, item);
		}
        
        void IList.Insert(int index, object value)
        {
            DaltavoImageComboBoxItem item = value as DaltavoImageComboBoxItem;
            Insert(index, item);
        }

		/// <summary>
		/// Adds an array of type <see cref="DaltavoImageComboBoxItem"/> to the end of the collection.
		/// </summary>
        public void AddRange(DaltavoImageComboBoxItem[] items)
        {
            // Count is read again on each pass, so every item is appended after the previous one
            // and the array order is kept; null elements are passed on as null.
            IEnumerator enumerator = items.GetEnumerator();
            while (enumerator.MoveNext())
            {
                owner.InsertItem(Count, enumerator.Current as DaltavoImageComboBoxItem);
            }	
		}

		/// <summary>
		/// Removes all objects from the collection.
		/// </summary>
		public void Clear()
        {
			// Clearing is done by the owner, not here.
			owner.Clear();
		}
        
        void IList.Remove(object value)
        {
			throw new NotSupportedException();
		}

		/// <summary>
		/// Not supported.
		/// </summary>
		public void Remove(DaltavoImageComboBoxItem item)
		{
            throw new NotSupportedException();
		}
        
        void IList.RemoveAt(int index)
        {
            RemoveAt(index);
        }

		/// <summary>
		/// Removes the object at the specified index.
		/// </summary>
        public void RemoveAt(int index)
        {
            // Range checks are left to the owner's RemoveItemAt.
            owner.RemoveItemAt(index);
		}
        
		#endregion
	}

    /// <summary>
    /// Lets the Windows Forms designer write out code for DaltavoImageComboBoxItem values; other
    /// conversions go to ExpandableObjectConverter.
    /// </summary>
    public sealed class DaltavoImageComboBoxItemConverter : ExpandableObjectConverter
    {
        
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // Advertising InstanceDescriptor is what makes the designer call ConvertTo below for
            // code generation.
            if (destinationType == typeof(InstanceDescriptor)) {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }
        
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if ((destinationType == typeof(InstanceDescriptor))) {
                // Uses the value's own parameterless constructor with no arguments; isComplete is
                // false, so the serializer then writes the item's properties as separate
                // statements.
                ConstructorInfo constructor = value.GetType().GetConstructor(Type.EmptyTypes);
                DaltavoImageComboBoxItem item = ((DaltavoImageComboBoxItem)(value));
                return new InstanceDescriptor(constructor, null, false);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="DaltavoImageComboBoxItemConverter"/> class.
		/// </summary>
		public DaltavoImageComboBoxItemConverter()
        {
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }
    }

    /// <summary>
    /// Drop-down list of images with a trailing text row, built to be hosted inside another control
    /// rather than shown as its own window.
    /// </summary>
    public class DaltavoImageComboBoxDropDown : MyForm
    {
        
        private System.ComponentModel.Container components;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ListBox listBox;
        private System.Drawing.Image listBoxIcon;
        /// <summary>
        /// Holds either the selected row index as text, such as "2", or the trailing row's
        /// translated text; starts empty.
        /// </summary>
        private string selectedItem;
        
        public DaltavoImageComboBoxDropDown()
        {
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            selectedItem = string.Empty;
            InitializeComponent();
            // Runs after InitializeComponent so the form size is known; setting the list box size
            // raises SizeChanged, whose handler copies that size back onto the form.
            listBox.Size = new Size(Size.Width-2, Size.Height-2);
            // A non-top-level form can be added to another control's Controls collection like a
            // child control.
            TopLevel = false;
            // Builds a 16 by 16 icon, outlined and filled, that is drawn beside the trailing text
            // row and on every row when there are no images.
            using (var bitmap = new Bitmap(16, 16))
            {
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    Rectangle rect = new Rectangle(0, 0, bitmap.Width - 1, bitmap.Height - 1);
                    graphics.DrawRectangle(new Pen(new SolidBrush(Color.Black)), rect);
                    graphics.FillRectangle(new SolidBrush(Color.White), rect);
                    listBoxIcon = Image.FromHbitmap(bitmap.GetHbitmap());
                }
            }
            listBox.DrawMode = DrawMode.OwnerDrawFixed;
            // Default row height used until an ImageList is assigned.
            listBox.ItemHeight = 25;
        }
        
        /// <summary>
        /// Raised after SelectedItem has been updated from a list box selection.
        /// </summary>
        public event ItemSelectedEventHandler ItemSelected;
        
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public System.Windows.Forms.ImageList ImageList
        {
            get{return imageList;}
            set
            {
                imageList = value;
                // With no list or an empty list, the only row left is the translated text row.
                if (imageList == null || imageList.Images.Count == 0)
                {
                    listBox.Items.Clear();
                    listBox.Items.Add(CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500427));
                }
                
                if (imageList != null && imageList.Images.Count > 0)
                {
                    listBox.Items.Clear();
                    // Rows are ten pixels taller than the images, e.g. 16-pixel images give
                    // 26-pixel rows, which leaves room for the 5-pixel top offset used in drawing.
                    listBox.ItemHeight = imageList.ImageSize.Height+10;
                    for (int index = 0; index < imageList.Images.Count; index++)
                    {
                        // Each image row stores its own index, which is both the text drawn beside
                        // the image and the value later reported as SelectedItem.
                        listBox.Items.Add(index);
                    }
                    // The text row always comes last, e.g. three images give rows 0, 1, 2 and then
                    // the text, four rows in all.
                    listBox.Items.Add(CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500427));
                }
            }
        }
        
        public System.Drawing.Image ListBoxIcon
        {
            get{return listBoxIcon;}
        }
        
        public string SelectedItem
        {
            get{return selectedItem;}
            set{selectedItem = value;}
        }
        
        private void DropDownLoad(object sender, System.EventArgs e)
        {
            // Clearing the selection on load shows no row as chosen; the resulting
            // SelectedIndexChanged finds no selected item and raises no ItemSelected.
            listBox.SelectedIndex = -1;
        }
        
        private void ListBoxDrawItem(object sender, DrawItemEventArgs e)
        {
            // Skips the draw calls the list box sends with index -1 or an index past the current
            // items.
            if ((e.Index >= 0) && (listBox.Items.Count > 0) && (e.Index < listBox.Items.Count)) {
                e.DrawBackground();
                e.DrawFocusRectangle();
                using (System.Drawing.Brush brush = new SolidBrush(e.ForeColor))
                {
                    // The text row, or any row when there are no images, gets the 16-pixel icon
                    // with its text starting at 16 + 3 = 19 pixels from the row's left edge.
                    if ((ImageList == null) || (ImageList.Images.Count == 0) || (e.Index == listBox.Items.Count - 1))
                    {
                        e.Graphics.DrawImage(listBoxIcon, 
                            new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 5, 
                            listBoxIcon.Width, 
                            listBoxIcon.Height));
                        e.Graphics.DrawString(listBox.Items[e.Index].ToString(), 
                            e.Font, brush, e.Bounds.X + 16 + 3, e.Bounds.Y + 5);
                        return;
                    }
                    
                    if (e.Index < listBox.Items.Count - 1)
                    {
                        // Image rows draw the image at ImageSize, 2 pixels in and 5 pixels down
                        // from the row's corner.
                        e.Graphics.DrawImage(ImageList.Images[e.Index], new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 5, ImageList.ImageSize.Width, ImageList.ImageSize.Height));
                    }
                    else
                    {
                        e.Graphics.DrawImage(listBoxIcon, new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 5, listBoxIcon.Width, listBoxIcon.Height));
                    }
                    // Text starts 3 pixels past the image's width, e.g. at x + 19 for 16-pixel
                    // images.
                    e.Graphics.DrawString(listBox.Items[e.Index].ToString(), e.Font, brush, e.Bounds.X + ImageList.Images[e.Index].Width + 3, e.Bounds.Y + 5);
                }
            }
        }
        
        private void ListBoxSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A cleared selection, as set on load, raises nothing.
            if (listBox.SelectedItem == null)
            {
                return;
            }
            // The text row is recognised by comparing its text with the same translated string
            // used to create it.
            if (listBox.SelectedItem.ToString().CompareTo(CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500427)) == 0)
            {
                SelectedItem = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500427);
            }
            else
            {
                // Image rows are reported by their position as text, which matches the number
                // shown on the row.
                SelectedItem = listBox.SelectedIndex.ToString();
            }
            OnItemSelected(new ItemSelectedEventArgs());
        }
        
        private void ListBoxSizeChanged(object sender, System.EventArgs e)
        {
            // Keeps the form exactly the size of its list box, so resizing the list box resizes
            // the drop-down.
            Size = new System.Drawing.Size(listBox.Size.Width, listBox.Size.Height);
        }
        
        protected virtual void OnItemSelected(ItemSelectedEventArgs e)
        {
            // Skips raising the event when nothing has subscribed.
            if (ItemSelected != null)
            {
                ItemSelected(this, e);
            }
        }
        
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only on explicit disposal and only if one exists,
            // then lets the form dispose its own controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Creates the borderless, multi-column list box, anchored on all sides so it follows the
        /// form's size, and wires its draw, selection and size handlers before the form's Load
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            listBox = new System.Windows.Forms.ListBox();
            SuspendLayout();
            listBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            listBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            listBox.IntegralHeight = false;
            listBox.Location = new System.Drawing.Point(0, 0);
            listBox.MultiColumn = true;
            listBox.Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(169192);
            listBox.Size = new System.Drawing.Size(180, 150);
            listBox.TabIndex = 0;
            listBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(ListBoxDrawItem);
            listBox.SelectedIndexChanged += new System.EventHandler(ListBoxSelectedIndexChanged);
            listBox.SizeChanged += new System.EventHandler(ListBoxSizeChanged);
            AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            ClientSize = new System.Drawing.Size(178, 88);
            ControlBox = false;
            Controls.Add(listBox);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(169222);
            Load += new System.EventHandler(DropDownLoad);
            ResumeLayout(false);
        }
    }
}
