/*
 * Defines a DevExpress repository item for a tree combo box that accepts only numbers, plus the
 * editor it creates. All numeric rules live in one EStabiNumericTextBox helper owned by the
 * repository item: number type, precision, sign, emptiness and bounds. The nested editor reaches
 * that helper through Properties and checks text through it on every path: the Text setter, the
 * typed value setters, key presses, clipboard pastes and focus validation. Registration with the
 * DevExpress editor registry happens in static constructors. Assign copies the numeric settings
 * between items.
 */
namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design.Serialization;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Drawing;
    using DevExpress.XtraEditors.Registrator;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraEditors.ViewInfo;
    using Melvemex.Shared.General.UserinterfaceLayer.General;

    /// <summary>
    /// The attribute names the static method that adds this item to the DevExpress editor registry.
    /// </summary>
    [UserRepositoryItem("RegisterNumericTreeComboBox")]
    public class RepositoryItemNumericTreeComboBox : RepositoryItemTreeComboBox
    {
        /// <summary>
        /// The single holder of every numeric setting and the validation logic. It is created in
        /// the constructor, so it exists before any property below reads it, and the nested editor
        /// always goes through Properties.helper to reach it.
        /// </summary>
        private EStabiNumericTextBox helper;

        static RepositoryItemNumericTreeComboBox()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            // Registers once when the type is first initialized, before any instance is created.
            RegisterNumericTreeComboBox();
        }

        public RepositoryItemNumericTreeComboBox()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            helper = new EStabiNumericTextBox();
            // The MaxLength of 20 and the flat button style are applied only to runtime instances.
            // Design-time instances keep the base defaults.
            if (!base.DesignMode)
            {
                MaxLength = 20;
                ButtonsStyle = BorderStyles.UltraFlat;
            }
        }

        /// <summary>
        /// The actual editor control. Each numeric property forwards to its repository item, and
        /// every change to the text is checked by the item's helper.
        /// </summary>
        [DesignerCategory("Code")]
        [ToolboxItem(true)]
        [ToolboxBitmap(typeof(ComboBoxEdit))]
        private class NumericTreeComboBoxEdit : RepositoryItemTreeComboBox.TreeComboBoxEdit
        {
            /// <summary>
            /// The Windows WM_PASTE message id, intercepted in WndProc so that pasted text can be
            /// checked before it is inserted.
            /// </summary>
            private const int WmPaste = 0x0302;

            static NumericTreeComboBoxEdit()
            {
                // Also runs registration, so the editor is registered whichever of the two types
                // is initialized first.
                PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
                RegisterNumericTreeComboBox();
            }

            public NumericTreeComboBoxEdit()
            {
                PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            }

            public override string EditorTypeName
            {
                // Must return the same name that the repository item reports and that registration
                // uses, because DevExpress pairs the editor with its item by this name.
                get { return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(169898); }
            }

            [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
            public new RepositoryItemNumericTreeComboBox Properties
            {
                // The as cast yields null if the base item is of another type. Every member below
                // assumes it is a RepositoryItemNumericTreeComboBox.
                get { return base.Properties as RepositoryItemNumericTreeComboBox; }
            }

            /// <summary>
            /// The value for editing doubles
            /// </summary>
            [
            DefaultValue(typeof(double), "0"),
            Category("Melvemex"),
            Description("The value for editing doubles")
            ]
            public double DoubleValue
            {
                // Outside design mode the current text is validated before reading. Invalid text
                // shows a message, and the helper's previously stored value is returned. Valid
                // non-empty text is pushed into the helper first. Empty text leaves the helper
                // unchanged.
                get
                {
                    if (!DesignMode)
                    {
                        ENumericComponentError eNumericComponentError = ENumericComponentError.eNoError;
                        if (!Properties.helper.ValidateEnteredInteger(Text, ref eNumericComponentError))
                        {
                            this.Properties.helper.ShowMessage(eNumericComponentError, this.Text);
                        }
                        else if (!string.IsNullOrEmpty(this.Text))
                        {
                            this.Properties.helper.SetDoubleValue(this.Text);
                        }
                    }

                    return this.Properties.helper.DoubleValue;
                }

                set
                {
                    ENumericComponentError eNumericComponentError = ENumericComponentError.eNoError;
                    // Writes base.Text directly, so a value that fails validation is dropped
                    // silently instead of showing a message through the Text setter.
                    string text = NumberFormatter.FormatDouble(value);
                    if (this.Properties.helper.ValidateEnteredInteger(text, ref eNumericComponentError))
                    {
                        base.Text = text;
                        this.Properties.helper.SetDoubleValue(text);
                    }
                }
            }

            /// <summary>
            /// The value for editing integers
            /// </summary>
            [
            Category("Melvemex"),
            DefaultValue(typeof(int), "0"),
            Description("The value for editing integers")
            ]
            public int IntegerValue
            {
                // Works like DoubleValue, except that empty text stores the greater of
                // MinimumValue and 0. A MinimumValue of -5 or the default lowest double gives 0,
                // and 3 gives 3.
                get
                {
                    if (!DesignMode)
                    {
                        ENumericComponentError eNumericComponentError = ENumericComponentError.eNoError;
                        if (!Properties.helper.ValidateEnteredInteger(Text, ref eNumericComponentError))
                        {
                            this.Properties.helper.ShowMessage(eNumericComponentError, this.Text);
                        }
                        else if (!string.IsNullOrEmpty(this.Text))
                        {
                            this.Properties.helper.SetIntegerValue(this.Text);
                        }
                        else
                        {
                            // Convert.ToInt32 rounds half to even, so a MinimumValue of 2.5 gives
                            // 2. A minimum above int.MaxValue makes it throw OverflowException.
                            int num = Convert.ToInt32(Math.Max(MinimumValue, 0.0));
                            this.Properties.helper.SetIntegerValue(num.ToString());
                        }
                    }

                    return this.Properties.helper.IntegerValue;
                }

                set
                {
                    ENumericComponentError eNumericComponentError = ENumericComponentError.eNoError;
                    // Formats first so that validation and storage both see the same string that
                    // is shown.
                    string str = NumberFormatter.FormatInteger(value);
                    if (this.Properties.helper.ValidateEnteredInteger(str, ref eNumericComponentError))
                    {
                        base.Text = str;
                        this.Properties.helper.SetIntegerValue(str);
                    }
                }
            }

            /// <summary>
            /// Select type of number to validate
            /// </summary>
            [
            Category("Melvemex"),
            DefaultValue(typeof(EValidateType), "Integer"),
            Description("Select type of number to validate")
            ]
            public EValidateType NumberType
            {
                // These settings are stored on the repository item's helper, not on the editor.
                // This lets Assign carry them when DevExpress clones the item.
                get { return Properties.NumberType; }
                set { Properties.NumberType = value; }
            }

            /// <summary>
            /// Number of digits allowed if the validation type is Double
            /// </summary>
            [
            Category("Melvemex"),
            DefaultValue(2),
            Description("Number of digits allowed if the validation type is Double ")
            ]
            public int NumericPrecision
            {
                get { return Properties.NumericPrecision; }
                set { Properties.NumericPrecision = value; }
            }

            /// <summary>
            /// Allow negative numbers
            /// </summary>
            [
            Category("Melvemex"),
            DefaultValue(true),
            Description("Allow negative numbers")
            ]
            public bool AllowNegative
            {
                get { return Properties.AllowNegative; }
                set { Properties.AllowNegative = value; }
            }

            /// <summary>
            /// Allow Text property to be empty
            /// </summary>
            [
            Category("Melvemex"),
            DefaultValue(true),
            Description("Allow Text property to be empty")
            ]
            public bool AllowEmptyValue
            {
                get { return Properties.AllowEmptyValue; }
                set { Properties.AllowEmptyValue = value; }
            }

            /// <summary>
            /// Minimum value
            /// </summary>
            [
            Category("Melvemex"),
            DefaultValue(-1.7976931348623157E+308),
            Description("Minimum value")
            ]
            public double MinimumValue
            {
                get { return Properties.MinimumValue; }
                set { Properties.MinimumValue = value; }
            }

            /// <summary>
            /// Maximum value
            /// </summary>
            [
            Category("Melvemex"),
            DefaultValue(1.7976931348623157E+308),
            Description("Maximum value")
            ]
            public double MaximumValue
            {
                get { return Properties.MaximumValue; }
                set { Properties.MaximumValue = value; }
            }

            [
            Browsable(false),
            DefaultValue(20),
            ]
            public new int MaxLength
            {
                // Goes through the repository item's setter, which caps the length at 20.
                get { return Properties.MaxLength; }
                set { Properties.MaxLength = value; }
            }

            [Browsable(false)]
            public new string Text
            {
                get
                {
                    return base.Text;
                }

                // Valid text is stored. Invalid text shows the helper's message and leaves the
                // current text unchanged. Internal code writes base.Text directly to skip this
                // check.
                set
                {
                    ENumericComponentError eNumericComponentError = ENumericComponentError.eNoError;
                    if (Properties.helper.ValidateEnteredInteger(value, ref eNumericComponentError))
                    {
                        base.Text = value;
                        return;
                    }

                    this.Properties.helper.ShowMessage(eNumericComponentError, value);
                }
            }

            [Browsable(false)]
            public bool IsValid
            {
                // Runs the same check as the other members but shows no message, so it is safe to
                // poll.
                get
                {
                    ENumericComponentError eNumericComponentError = ENumericComponentError.eNoError;
                    return this.Properties.helper.ValidateEnteredInteger(this.Text, ref eNumericComponentError);
                }
            }

            protected override void OnKeyDown(KeyEventArgs a)
            {
                // Each shortcut calls the matching editor method and then still passes the key on
                // to the base handler.
                if (a.KeyData == (Keys.Control | Keys.A))
                {
                    this.SelectAll();
                }

                if (a.KeyData == (Keys.Control | Keys.V))
                {
                    this.Paste();
                }

                if (a.KeyData == (Keys.Control | Keys.C))
                {
                    this.Copy();
                }

                if (a.KeyData == (Keys.Control | Keys.X))
                {
                    this.Cut();
                }

                base.OnKeyDown(a);
            }

            protected override void OnKeyPress(KeyPressEventArgs a)
            {
                // Key filtering applies only when the text box is directly editable. The helper
                // receives the key together with the selection start, the selection length and the
                // current text.
                if (((RepositoryItemButtonEdit)Properties).TextEditStyle == TextEditStyles.Standard)
                {
                    this.Properties.helper.ValidateKeyPressedInputValue(a, this.SelectionStart, this.SelectionLength, this.Text);
                }

                base.OnKeyPress(a);
            }

            protected override void OnValidating(CancelEventArgs a)
            {
                // The base handler runs first, and a cancel it set is respected without further
                // checks.
                base.OnValidating(a);

                if (a.Cancel)
                {
                    return;
                }

                var allText = this.Text;
                ENumericComponentError eNumericComponentError = ENumericComponentError.eNoError;
                if (!Properties.helper.ValidateEnteredInteger(allText, ref eNumericComponentError))
                {
                    // With RevertOnInvalid the old value is restored and validation is not
                    // cancelled, so focus can leave. Otherwise focus stays, all text is selected
                    // and a message is shown.
                    if (Properties.RevertOnInvalid)
                    {
                        Cancel();
                    }
                    else
                    {
                        a.Cancel = true;
                        this.Select(0, this.Text.Length);
                        this.Properties.helper.ShowMessage(eNumericComponentError, allText);
                    }
                }
            }

            private void Cancel()
            {
                // Restores the value held before editing, or empty text when there was none. It
                // writes base.Text, so the restored text is not validated again.
                base.Text = fOldEditValue == null ? string.Empty : fOldEditValue.ToString();
            }

            protected override void WndProc(ref Message a)
            {
                if (a.Msg == WmPaste)
                {
                    // Only the clipboard text is validated here, not the text that would result
                    // after insertion. A rejected paste is swallowed, so the default paste never
                    // runs.
                    var clipboardText = Clipboard.GetText();
                    ENumericComponentError eNumericComponentError = ENumericComponentError.eNoError;
                    if (Properties.helper.ValidateEnteredInteger(clipboardText, ref eNumericComponentError))
                    {
                        base.WndProc(ref a);
                    }
                    else
                    {
                        this.Properties.helper.ShowMessage(eNumericComponentError, clipboardText);
                    }
                }
                else
                {
                    base.WndProc(ref a);
                }
            }
        }

        public override string EditorTypeName
        {
            // Same name as the nested editor's EditorTypeName and the registration entry. All
            // three must stay equal.
            get { return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(169898); }
        }

        /// <summary>
        /// Select type of number to validate
        /// </summary>
        [
        Category("Melvemex"),
        DefaultValue(typeof(EValidateType), "Integer"),
        Description("Select type of number to validate")
        ]
        public EValidateType NumberType
        {
            // Like the settings below, a pure pass-through to the helper, whose state is what
            // validation reads.
            get { return helper.NumberType; }
            set { helper.NumberType = value; }
        }

        /// <summary>
        /// Number of digits allowed if the validation type is Double
        /// </summary>
        [
        Category("Melvemex"),
        DefaultValue(2),
        Description("Number of digits allowed if the validation type is Double ")
        ]
        public int NumericPrecision
        {
            get { return helper.NumericPrecision; }
            set { helper.NumericPrecision = value; }
        }

        /// <summary>
        /// Allow negative numbers
        /// </summary>
        [
        Category("Melvemex"),
        DefaultValue(true),
        Description("Allow negative numbers")
        ]
        public bool AllowNegative
        {
            get { return helper.AllowNegative; }
            set { helper.AllowNegative = value; }
        }

        /// <summary>
        /// Allow Text property to be empty
        /// </summary>
        [
        Category("Melvemex"),
        DefaultValue(true),
        Description("Allow Text property to be empty")
        ]
        public bool AllowEmptyValue
        {
            // Goes through the Helper property, which returns the same helper field.
            get { return Helper.AllowEmptyValue; }
            set { Helper.AllowEmptyValue = value; }
        }

        /// <summary>
        /// Minimum value
        /// </summary>
        [
        Category("Melvemex"),
        DefaultValue(-1.7976931348623157E+308),
        Description("Minimum value")
        ]
        public double MinimumValue
        {
            get { return helper.MinimumValue; }
            set { helper.MinimumValue = value; }
        }

        /// <summary>
        /// Maximum value
        /// </summary>
        [
        Category("Melvemex"),
        DefaultValue(1.7976931348623157E+308),
        Description("Maximum value")
        ]
        public double MaximumValue
        {
            get { return helper.MaximumValue; }
            set { helper.MaximumValue = value; }
        }

        /// <summary>
        /// Restore the previous value when the input is invalid
        /// </summary>
        [
        Category("Melvemex"),
        DefaultValue(false),
        Description("Maximum value")
        ]
        public bool RevertOnInvalid { get; set; }

        [
        DefaultValue(20),
        Browsable(false)
        ]
        public new int MaxLength
        {
            get { return base.MaxLength; }
            set
            {
                // Clamps instead of rejecting. Setting 30 stores 20, and 15 is kept as given.
                if (value > 20)
                {
                    value = 20;
                }

                base.MaxLength = value;
            }
        }

        /// <summary>
        /// Exposes the shared helper so that outside code can reach the same validation state.
        /// </summary>
        public EStabiNumericTextBox Helper
        {
            get { return helper; }
        }

        public static void RegisterNumericTreeComboBox()
        {
            // The toolbox image is optional. If loading the resource throws, image stays null and
            // registration still proceeds.
            Image image = null;
            try
            {
                image = Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(168642)));
            }
            catch
            {
                // One might fail registering editor information if no image is available...
            }

            // Ties the shared editor name to the editor type, this repository type, the standard
            // combo box view info and a NumericTreeComboBoxPainter instance.
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(169898), typeof(NumericTreeComboBoxEdit), typeof(RepositoryItemNumericTreeComboBox), typeof(ComboBoxViewInfo), new NumericTreeComboBoxPainter(), true, image));
        }

        public override void Assign(RepositoryItem a)
        {
            // Base settings are always copied. When the source is not this type, nothing else is
            // copied.
            base.Assign(a);
            var repositoryItemNumericTreeComboBox = a as RepositoryItemNumericTreeComboBox;
            if (repositoryItemNumericTreeComboBox == null)
            {
                return;
            }

            NumberType = repositoryItemNumericTreeComboBox.NumberType;

            // Precision is copied only from a Double source. For an Integer source this item keeps
            // its own NumericPrecision.
            if (repositoryItemNumericTreeComboBox.NumberType == EValidateType.Double)
            {
                NumericPrecision = repositoryItemNumericTreeComboBox.NumericPrecision;
            }

            AllowNegative = repositoryItemNumericTreeComboBox.AllowNegative;
            AllowEmptyValue = repositoryItemNumericTreeComboBox.AllowEmptyValue;
            MinimumValue = repositoryItemNumericTreeComboBox.MinimumValue;
            MaximumValue = repositoryItemNumericTreeComboBox.MaximumValue;
            RevertOnInvalid = repositoryItemNumericTreeComboBox.RevertOnInvalid;
        }
    }
}
