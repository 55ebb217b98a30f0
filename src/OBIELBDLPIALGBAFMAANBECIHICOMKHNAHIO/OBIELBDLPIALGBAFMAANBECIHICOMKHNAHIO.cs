/*
 * Lets a Windows Forms editor read and write one property, reached by a dotted path with optional
 * integer indices, across a set of edited objects. PropertyPathAccessor splits the path into name
 * and index segments. It walks every segment but the last through ReflectionHelper to reach the
 * owning object, then reads or writes the last segment, converting the value to the property's
 * type first. ValueEditorBase holds the edited objects and the member path, builds an
 * EditedObjectsValue from them on demand and calls OnSourceChanged when either one changes.
 * TextValueEditor overrides that hook to show a text box when the objects share a value, or a
 * combo box listing the differing values. Edits raise ValueChanged, and ApplyValue hands the
 * control's value back to EditedObjectsValue.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using System.Collections.Generic;

using System.Linq;

namespace OBIELBDLPIALGBAFMAANBECIHICOMKHNAHIO
{
    /// <summary>
    /// Resolves a path such as "Owner.Items[2].Name" against a source object; segments are split on
    /// '.' and any segment may end in a bracketed integer index.
    /// </summary>
    public class PropertyPathAccessor
    {
        private object source;
        private string propertyPath;
        /// <summary>
        /// Parsed segments, built on first use from propertyPath and reused afterwards.
        /// </summary>
        private List<PropertyPathAccessor.ReflectionHelper.
            IndexedName>
            propertyNamesAndIndices;
        /// <summary>
        /// Holder of the last segment, cached once it resolves to non-null; a null result is walked
        /// again on every access.
        /// </summary>
        private object objectOfProperty;
        /// <summary>
        /// For an indexed last segment this is the property found on the collection's type, not the
        /// named property itself.
        /// </summary>
        private PropertyInfo propertyInfo;

        private static class ReflectionHelper    
        {
            /// <summary>
            /// Reads one segment from obj. If the named property takes index parameters, the
            /// segment's Index is its argument. Otherwise the property is read plainly and, when
            /// Index is 0 or more, the result is read again through the property named by entry
            /// 106128 with the same Index, so "Items[2]" first reads Items and then indexes into
            /// it.
            /// </summary>
            public static object GetValue(object obj, PropertyPathAccessor.ReflectionHelper.IndexedName pIndex)
            {
                object obj2 = null;
                // Index -1 makes the lookup return the named property itself rather than the
                // property on its type.
                PropertyInfo propertyInfo = PropertyPathAccessor.ReflectionHelper
                           .GetPropertyInfo(obj, new PropertyPathAccessor.ReflectionHelper.IndexedName { Name = pIndex.Name, Index = -1 });
                if (propertyInfo != null && propertyInfo.CanRead)
                {
                    if (propertyInfo.GetIndexParameters().GetLength(0) > 0)
                    {
                        object[] index = new object[] { pIndex.Index };
                        obj2 = propertyInfo.GetValue(obj, index);
                    }
                    else
                    {
                        obj2 = propertyInfo.GetValue(obj, null);
                        if (pIndex.Index > -1)
                        {
                            // If the collection read is null, the recursive lookup finds no
                            // property, so this logs and yields null.
                            obj2 = PropertyPathAccessor.ReflectionHelper
                                .GetValue(obj2,
                                     new PropertyPathAccessor.ReflectionHelper
                                        .IndexedName {
                                            Name = CALVARA
                                        .IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP
                                        .IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(106128),
                                            Index = pIndex.Index
                                        }
                                );
                        }
                    }
                }
                else
                {
                    // A missing or write-only property is reported to the console and read as null
                    // instead of throwing.
                    Console.WriteLine(
                        CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP
                        .IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181002) + pIndex 
                        + CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP
                        .IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13240)
                    );
                    obj2 = null;
                }
                return obj2;
            }
            /// <summary>
            /// Writes val through pi, passing index as the single argument when pi has index
            /// parameters; a null or read-only pi is silently ignored.
            /// </summary>
            public static void SetValue(object obj, PropertyInfo pi, int index, object val)
            {
                if (pi != null && pi.CanWrite)
                {
                    if (pi.GetIndexParameters().GetLength(0) > 0)
                    {
                        pi.SetValue(obj, val, new object[] { index });
                        return;
                    }
                    pi.SetValue(obj, val, null);
                }
            }
            public static PropertyInfo GetPropertyInfo(object obj, PropertyPathAccessor.ReflectionHelper.IndexedName pIndex)
            {
                // A null obj gives a null type, so the result is null.
                return PropertyPathAccessor.ReflectionHelper.GetPropertyInfo(obj == null ? null : obj
                                .GetType(), pIndex);
            }
            /// <summary>
            /// Returns null for a null type or an empty name. When Index is 0 or more, the result
            /// is replaced by the property named by entry 106128 on the named property's type; this
            /// is null if that type lacks one.
            /// </summary>
            public static PropertyInfo GetPropertyInfo(Type type, PropertyPathAccessor.ReflectionHelper.IndexedName pIndex
                )
            {
                PropertyInfo propertyInfo = null;
                if (type != null && !string.IsNullOrEmpty(pIndex.Name))
                {
                    propertyInfo = type.GetProperty(pIndex.Name);
                    if (propertyInfo != null && pIndex.Index >= 0)  
                    {
                        propertyInfo = propertyInfo.PropertyType.GetProperty(CALVARA
                                       .IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(106128));
                    }
                }
                return propertyInfo;
            }
            /// <summary>
            /// Splits a trailing "[n]" off a segment. For "Items[3]", '[' is at 5 and ']' at 7, so
            /// Substring(6, 1) is "3", giving Name "Items" and Index 3. Segments without a valid
            /// index keep their full text and Index -1.
            /// </summary>
            public static PropertyPathAccessor.ReflectionHelper.IndexedName ParseIndexedName(string pName)
            {
                PropertyPathAccessor.ReflectionHelper.IndexedName indexedName = new PropertyPathAccessor
                                   .ReflectionHelper.IndexedName() 
                                   { Name = pName, Index = -1 };
                if (!string.IsNullOrEmpty(indexedName.Name))
                {
                    int num = indexedName.Name.LastIndexOf('[');
                    int num2 = indexedName.Name.LastIndexOf(']');
                    // num > 0 requires a name before the bracket, so "[3]" stays unparsed.
                    if (num > 0 && num2 > 0 && num2 > num)
                    {
                        int index = -1;
                        // Non-integer contents such as "A[x]" leave the segment unchanged.
                        if (int.TryParse(indexedName.Name.Substring(num + 1, num2 - num - 1), out index))
                        {
                            indexedName.Name = indexedName.Name.Substring(0, num);
                            indexedName.Index = index;
                        }
                    }
                }
                return indexedName;
            }

            /// <summary>
            /// One path segment; Index -1 means the segment has no index.
            /// </summary>
            public class IndexedName
            {
                private string name;
                private int index;
                public string Name {
                    get {
                        return this.name;
                    }
                    set {
                        this.name = value;
                    }
                }
                public int Index {
                    get {
                        return this.index;
                    }
                    set {
                        this.index = value;
                    }
                }
                /// <summary>
                /// Used in the console message written when a segment cannot be read.
                /// </summary>
                public override string ToString()
                {
                    return this.Name + CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.
                        IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(23030) + this.Index;
                }

                public IndexedName()
                {
                    PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
                }
            }
        }

        public PropertyPathAccessor(object obj, string pbn)
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            source = obj;
            propertyPath = pbn;
        }

        /// <summary>
        /// Split always returns at least one element, so an empty path yields a single empty-named
        /// segment, which GetPropertyInfo then rejects with null.
        /// </summary>
        private List<PropertyPathAccessor.ReflectionHelper.
            IndexedName> PropertyNamesAndIndices {
            get {
                if (propertyNamesAndIndices == null)
                {
                    List<string> list = new List<string>(
                        propertyPath.Split(new char[] { '.' })
                    );
                    propertyNamesAndIndices = list.ConvertAll(
                        (string item) => PropertyPathAccessor.ReflectionHelper
                                         .ParseIndexedName(item)
                    );
                    GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.Greater(
                        0, propertyNamesAndIndices.Count
                    );
                }
                return propertyNamesAndIndices;
            }
        }
        private PropertyPathAccessor.ReflectionHelper.
            IndexedName LastPropertyNameAndIndex {
            get {
                // The final segment is the one read or written; all earlier ones only lead to it.
                return PropertyNamesAndIndices[PropertyNamesAndIndices.Count - 1];
            }
        }
        /// <summary>
        /// Reads each segment except the last in order, stopping early with null if any step yields
        /// null.
        /// </summary>
        private object ObjectOfProperty {
            get {
                if (objectOfProperty == null)
                {
                    object obj = source;
                    for (int i = 0; i < PropertyNamesAndIndices.Count - 1 && obj != null; i++)
                    {
                        obj = PropertyPathAccessor.ReflectionHelper
                            .GetValue(obj, PropertyNamesAndIndices[i]);
                    }
                    objectOfProperty = obj;
                }
                return objectOfProperty;
            }
        }
        /// <summary>
        /// Needs ObjectOfProperty resolved first; it stays null until both the holder and the
        /// property are found.
        /// </summary>
        private PropertyInfo PropertyInfo {
            get {
                if (propertyInfo == null)
                {
                    propertyInfo = PropertyPathAccessor.ReflectionHelper
                                                           .GetPropertyInfo(ObjectOfProperty, LastPropertyNameAndIndex);
                }
                return propertyInfo;
            }
        }
        public object Value {
            get {
                // Not cached: each read returns the property's current value, though the holder
                // object is cached.
                return PropertyPathAccessor.ReflectionHelper.GetValue(
                    ObjectOfProperty, LastPropertyNameAndIndex
                );
            }
            set {
                // A value whose type differs is converted first; for example, the string "42"
                // becomes the int 42 for an int property. For an indexed segment the target type
                // is that of the property found on the collection's type.
                object val = (value != null && PropertyInfo != null && value.GetType() != PropertyInfo.PropertyType) ?
                    System.Convert.ChangeType(value, PropertyInfo.PropertyType) : value;
                // For an indexed last segment the write goes to the collection (read with Index
                // -1) at the parsed index; otherwise it goes straight to the holder object.
                PropertyPathAccessor.ReflectionHelper.SetValue(
                    LastPropertyNameAndIndex.Index >= 0 ? PropertyPathAccessor.ReflectionHelper.GetValue(ObjectOfProperty, new PropertyPathAccessor.ReflectionHelper.IndexedName { Name = LastPropertyNameAndIndex.Name, Index = -1 }) : ObjectOfProperty,
                    PropertyInfo, LastPropertyNameAndIndex.Index, val
                );
            }
        }
    }

    /// <summary>
    /// Edits a text property: a TextBox when all edited objects agree, a ComboBox when they hold
    /// different values.
    /// </summary>
    [ToolboxItem(true)]
    [DesignerCategory("Code")]
    public class TextValueEditor : ValueEditorBase
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textBox;
        private System.Windows.Forms.ComboBox comboBox;

        public TextValueEditor()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            this.InitializeComponent();
        }

        [DefaultValue((string)null)]
        [Browsable(false)]
        [Description("The value")]
        [Category("Melvemex")]
        public override object ControlValue
        {
            // Returns null in design mode or before both EditedObjects and EditMemberPath are set;
            // otherwise returns the text of whichever control matches the current state.
            get {
                if (!this.DesignMode)
                {
                    if (MultipleItems != null)
                    {
                        if (!MultipleItems.HaveSameValue)
                        {
                            return this.comboBox.Text;
                        }
                        return this.textBox.Text;
                    }
                    return null;
                }
                return null;
            }
            set {
                // In design mode or with a shared value, the value must be a string and goes to
                // the text box.
                if (this.DesignMode || MultipleItems.HaveSameValue)
                {
                    GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.IsOfType(
                        typeof(string), value
                    );
                    this.textBox.Text = (value as string);
                    return;
                }
                // An existing combo entry, such as KeywordValue.Instance, is selected; any other
                // value becomes free text in the combo.
                if (this.comboBox.Items.Contains(value))
                {
                    this.comboBox.SelectedItem = value;
                    return;
                }
                this.comboBox.Text = value.ToString();
            }
        }
        protected override void OnSourceChanged()
        {
            // Returns until both sources are set, so the base setters may be called in either
            // order; the second call sets up the controls.
            if (base.EditedObjects != null && base.EditMemberPath != null) {

                // Only the visible control is docked to fill, so it takes the whole editor area.
                this.textBox.Visible = MultipleItems.HaveSameValue;
                this.comboBox.Visible = MultipleItems.HaveDifferentValues;
                this.textBox.Dock 
                    = this.MultipleItems.HaveSameValue ? DockStyle.Fill : DockStyle.None;
                this.comboBox.Dock 
                    = this.MultipleItems.HaveDifferentValues ? DockStyle.Fill : DockStyle.None;
                if (this.MultipleItems.HaveSameValue)
                {
                    this.textBox.Text = this.MultipleItems.SameValue.ToString();
                    return;
                }
                // The combo list is rebuilt each time, with KeywordValue.Instance first and
                // selected, followed by each differing value.
                this.comboBox.Items.Clear();
                this.comboBox.Items.Add(DorriZo.Common.KeywordValue.Instance);
                this.comboBox.Items.AddRange(this.MultipleItems.DifferentValues.ToArray<object>());
                this.comboBox.SelectedItem = DorriZo.Common.KeywordValue.Instance;
            }
           
        }

        /// <summary>
        /// Shared TextChanged handler for both controls, so typing in either one raises
        /// ValueChanged.
        /// </summary>
        private void EditorTextChanged(object sender, EventArgs e)
        {
            try
            {
                this.OnValueChanged(e);
            }
            catch (Exception exception)
            {
                // Exceptions from ValueChanged handlers are reported here instead of escaping the
                // TextChanged event.
                MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK.ErrorReporter.Handle(exception);
            }
        }

        /// <summary>
        /// Read from the text box but written to both controls, so both keep the same limit.
        /// </summary>
        public int MaxLength {
            get {
                return this.textBox.MaxLength;
            }
            set {
                this.textBox.MaxLength = value;
                this.comboBox.MaxLength = value;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Both controls start in the same 150x21 area, and OnSourceChanged later decides which one
        /// is visible and docked. Both TextChanged events are wired to EditorTextChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox = new TextBox();
            this.comboBox = new ComboBox();
            base.SuspendLayout();
            this.textBox.Dock = DockStyle.Fill;
            this.textBox.Location = new System.Drawing.Point(0, 0);
            this.textBox.Name = CALVARA
                                                             .IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.
                                                             IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(180662);
            this.textBox.Size = new System.Drawing.Size(150, 20);
            this.textBox.TabIndex = 0;
            this.textBox.TextChanged += new EventHandler(this.EditorTextChanged);
            this.comboBox.FormattingEnabled = true;
            this.comboBox.Location = new System.Drawing.Point(99, 0);
            this.comboBox.Name = CALVARA
                                                             .IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.
                                                             IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(180356);
            this.comboBox.Size = new System.Drawing.Size(51, 21);
            this.comboBox.TabIndex = 1;
            this.comboBox.TextChanged += new EventHandler(this.EditorTextChanged);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.textBox);
            base.Controls.Add(this.comboBox);
            base.Name = CALVARA
                        .IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.
                        IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(180680);
            base.Size = new System.Drawing.Size(150, 21);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }

    /// <summary>
    /// Base editor that holds the edited objects and member path and lets subclasses react through
    /// OnSourceChanged and the ControlValue override.
    /// </summary>
    [ToolboxItem(true)]
    [System.Drawing.ToolboxBitmap(typeof(ValueEditorBase))]
    [DesignerCategory("Code")]
    public class ValueEditorBase : UserControl
    {
        private IEnumerable<object> editedObjects;
        private string editMemberPath;
        private EditedObjectsValue multipleItems;

        public virtual IEnumerable<object> EditedObjects {
            get {
                return this.editedObjects;
            }
            // A changed set clears the cached EditedObjectsValue so the next access rebuilds it;
            // OnSourceChanged runs only at run time.
            set {
                if (this.editedObjects == null 
                    || !this.editedObjects.Equals(value)) {
                    this.editedObjects = value;
                    this.multipleItems = null;
                    if (!this.DesignMode)
                    {
                        this.OnSourceChanged();
                    }
                }
            }
        }
        [DefaultValue((string)null)]
        [Browsable(true)]
        [Category("Melvemex")]
        [Description("The path of the property to be edited. \nAssure the property is not obfuscated! (" +
            "[ObfuscationAttribute( Exclude = true )]) " +
            "\nThe property is accessed using reflection. \n"
        )]
        public virtual string EditMemberPath {
            get {
                return this.editMemberPath;
            }
            // Same change rule as EditedObjects: clears the cached value and calls OnSourceChanged
            // at run time.
            set {
                if (this.editMemberPath == null 
                    || !this.editMemberPath.Equals(value)) {
                    this.editMemberPath = value;
                    this.multipleItems = null;
                    if (!this.DesignMode)
                    {
                        this.OnSourceChanged();
                    }
                }
            }
        }
        /// <summary>
        /// Built lazily once both sources are set; it stays null before that, and subclasses must
        /// allow for this.
        /// </summary>
        protected EditedObjectsValue MultipleItems {
            get
            {
                if (this.multipleItems == null
                    && this.EditedObjects != null && this.EditMemberPath != null)
                {
                    this.multipleItems = new EditedObjectsValue(
                        EditedObjects, EditMemberPath
                    );
                }
                return multipleItems;
            }
        }
        protected virtual void OnSourceChanged()
        {
        }

        [Browsable(false)]
        [DefaultValue((string)null)]
        [Description("The value")]
        [Category("Melvemex")]
        public virtual object ControlValue {
            get {
                return null;
            }
            set
            {
            }
        }
        /// <summary>
        /// False when no sources are set; otherwise compares the control's current value with the
        /// initial value held by EditedObjectsValue.
        /// </summary>
        public bool HasChanged {
            get {
                return this.MultipleItems != null && !this.MultipleItems.MatchesInitialValue(this.ControlValue);
            }
        }
        /// <summary>
        /// Needs both EditedObjects and EditMemberPath set, since MultipleItems is null until then.
        /// </summary>
        public virtual void ApplyValue()
        {
            MultipleItems.NewValue = ControlValue;
        }
        public event EventHandler ValueChanged;
        /// <summary>
        /// Raises ValueChanged with this editor as sender, doing nothing when no handler is
        /// attached.
        /// </summary>
        protected virtual void OnValueChanged(EventArgs a)
        {
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, a);
            }
        }
        public ValueEditorBase()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.
                ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }
    }
}
