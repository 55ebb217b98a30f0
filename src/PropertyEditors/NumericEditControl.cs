/*
 * Edits one numeric property with one of two inner editors: a NumericTextBox when
 * MultipleItems.HaveSameValue is true, and otherwise a NumericComboBox whose list starts with
 * MultipleValuesItem.Instance. OnSourceChanged chooses which editor is shown and loads it.
 * ControlValue then reads or writes the editor picked by the same HaveSameValue test, so the two
 * must agree. The settings properties write both editors alike, and their getters assert that they
 * still match. Text changes in either editor are passed on as base.OnValueChanged.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Melvemex.Shared.General.UserinterfaceLayer.General;
using PropertyEditControl = OBIELBDLPIALGBAFMAANBECIHICOMKHNAHIO.ValueEditorBase;
using UserControls;
using DorriZo.Common;
using MultipleValuesItem = DorriZo.Common.KeywordValue;

namespace PropertyEditors
{
    [DesignerCategory("Code")]
    [ToolboxItem(true)]
    public class NumericEditControl : PropertyEditControl
    {
        private System.ComponentModel.IContainer components = null;
        private NumericTextBox numericTextBox;
        private NumericComboBox numericComboBox;

        public NumericEditControl()
        {
            // Bootstrapping runs before InitializeComponent, so it is done before the inner
            // editors are built and configured.
            Startup.Bootstrapper.EnsureInitialized();
            InitializeComponent();
        }

        [Category("Melvemex")]
        [DefaultValue(null)]
        [Description("The value")]
        [Browsable(false)]
        public override object ControlValue
        {
            get
            {
                // At design time the getter returns null, in line with DefaultValue(null), and
                // neither inner editor is read.
                if (!base.DesignMode)
                {
                    // This mirrors the visibility set in OnSourceChanged, so the value always
                    // comes from the editor that is shown.
                    return MultipleItems.HaveSameValue
                        ? NumericTextBoxValue
                        : NumericComboBoxValue;
                }

                return null;
            }
            set
            {
                // Unlike the getter, this has no design-mode check.
                if (MultipleItems.HaveSameValue)
                {
                    NumericTextBoxValue = value;
                }
                else
                {
                    NumericComboBoxValue = value;
                }
            }
        }

        private object NumericTextBoxValue
        {
            get
            {
                // NumberType is compared as int. Integer yields a boxed int from IntegerValue; any
                // other type yields a boxed double from DoubleValue.
                return (int)numericTextBox.NumberType == (int)EValidateType.Integer
                    ? numericTextBox.IntegerValue
                    : numericTextBox.DoubleValue;
            }
            set
            {
                // The value's kind must match NumberType: an integral type for Integer, float or
                // double for Double. A double passed to an Integer editor fails the assert, and if
                // execution goes on, neither branch below runs and the editor keeps its old value.
                Verification.Assert.True(
                    (int)numericTextBox.NumberType == (int)EValidateType.Integer && IsIntegerValue(value) ||
                    numericTextBox.NumberType == EValidateType.Double && IsFloatingValue(value));

                if ((int)numericTextBox.NumberType == (int)EValidateType.Integer && IsIntegerValue(value))
                {
                    numericTextBox.IntegerValue = (int)value;
                }
                else if (numericTextBox.NumberType == EValidateType.Double && IsFloatingValue(value))
                {
                    numericTextBox.DoubleValue = (double)value;
                }
            }
        }

        private object NumericComboBoxValue
        {
            get
            {
                var value = (object)null;

                // If the values differ and the combo text still matches the MultipleValuesItem
                // entry, the raw text is returned as a string. Callers of ControlValue may
                // therefore get a string instead of an int or double.
                if (MultipleItems.HaveDifferentValues &&
                    MultipleValuesItem.Instance.Matches(numericComboBox.Text))
                {
                    value = numericComboBox.Text;
                }
                else
                {
                    value = (int)numericComboBox.NumberType == (int)EValidateType.Integer
                        ? numericComboBox.IntegerValue
                        : numericComboBox.DoubleValue;
                }

                return value;
            }
            set
            {
                // This uses the same type check as NumericTextBoxValue, applied to the combo box's
                // NumberType.
                Verification.Assert.True(
                    (int)numericComboBox.NumberType == (int)EValidateType.Integer && IsIntegerValue(value) ||
                    numericComboBox.NumberType == EValidateType.Double && IsFloatingValue(value));

                if ((int)numericComboBox.NumberType == (int)EValidateType.Integer && IsIntegerValue(value))
                {
                    numericComboBox.IntegerValue = (int)value;
                }
                else if (numericComboBox.NumberType == EValidateType.Double && IsFloatingValue(value))
                {
                    numericComboBox.DoubleValue = (double)value;
                }
            }
        }

        /// <summary>
        /// This covers the eight built-in integral types. Types such as char or decimal are not
        /// counted, so they fail the setter asserts.
        /// </summary>
        private bool IsIntegerValue(object value)
        {
            return
                value is sbyte ||
                value is byte ||
                value is short ||
                value is ushort ||
                value is int ||
                value is uint ||
                value is long ||
                value is ulong;
        }

        /// <summary>
        /// Only float and double count here, and decimal does not.
        /// </summary>
        private bool IsFloatingValue(object value)
        {
            return
                value is float ||
                value is double;
        }

        protected override void OnSourceChanged()
        {
            // Nothing changes until both EditedObjects and EditMemberPath are set.
            if (base.EditedObjects != null && base.EditMemberPath != null)
            {
                numericTextBox.Visible = MultipleItems.HaveSameValue;
                numericComboBox.Visible = MultipleItems.HaveDifferentValues;

                // Only the visible editor is docked to Fill. The hidden one gets None, so the two
                // do not share the control's area.
                numericTextBox.Dock = MultipleItems.HaveSameValue
                    ? DockStyle.Fill
                    : DockStyle.None;

                numericComboBox.Dock = MultipleItems.HaveDifferentValues
                    ? DockStyle.Fill
                    : DockStyle.None;

                if (MultipleItems.HaveSameValue)
                {
                    // SameValue goes through the NumericTextBoxValue setter, so its type must
                    // match NumberType.
                    NumericTextBoxValue = MultipleItems.SameValue;
                }
                else
                {
                    // Clearing first keeps repeated source changes from piling up entries. For
                    // example, with edited values 3 and 5 the list becomes
                    // [MultipleValuesItem.Instance, 3, 5], with the first entry selected.
                    numericComboBox.Items.Clear();
                    numericComboBox.Items.Add(MultipleValuesItem.Instance);
                    numericComboBox.Items.AddRange(MultipleItems.DifferentValues.ToArray());
                    numericComboBox.SelectedItem = MultipleValuesItem.Instance;
                }
            }
        }

        /// <summary>
        /// This and the next five properties share one pattern: the setter writes both editors, and
        /// the getter asserts they agree before returning the text box's value.
        /// </summary>
        public bool AllowEmptyValue
        {
            get
            {
                Verification.Assert.True(numericTextBox.AllowEmptyValue == numericComboBox.AllowEmptyValue);
                return numericTextBox.AllowEmptyValue;
            }
            set
            {
                numericTextBox.AllowEmptyValue = value;
                numericComboBox.AllowEmptyValue = value;
            }
        }

        public bool AllowNegative
        {
            get
            {
                Verification.Assert.True(numericTextBox.AllowNegative == numericComboBox.AllowNegative);
                return numericTextBox.AllowNegative;
            }
            set
            {
                numericTextBox.AllowNegative = value;
                numericComboBox.AllowNegative = value;
            }
        }

        public double MaximumValue
        {
            get
            {
                Verification.Assert.True(numericTextBox.MaximumValue == numericComboBox.MaximumValue);
                return numericTextBox.MaximumValue;
            }
            set
            {
                numericTextBox.MaximumValue = value;
                numericComboBox.MaximumValue = value;
            }
        }

        public double MinimumValue
        {
            get
            {
                Verification.Assert.True(numericTextBox.MinimumValue == numericComboBox.MinimumValue);
                return numericTextBox.MinimumValue;
            }
            set
            {
                numericTextBox.MinimumValue = value;
                numericComboBox.MinimumValue = value;
            }
        }

        public int NumericPrecision
        {
            get
            {
                Verification.Assert.True(numericTextBox.NumericPrecision == numericComboBox.NumericPrecision);
                return numericTextBox.NumericPrecision;
            }
            set
            {
                numericTextBox.NumericPrecision = value;
                numericComboBox.NumericPrecision = value;
            }
        }

        public EValidateType NumberType
        {
            get
            {
                // The two NumberType values are compared as ints.
                Verification.Assert.AreEqual((int)numericTextBox.NumberType, (int)numericComboBox.NumberType);
                return numericTextBox.NumberType;
            }
            set
            {
                numericTextBox.NumberType = value;
                numericComboBox.NumberType = value;
            }
        }

        /// <summary>
        /// Both editors' TextChanged events arrive here, including changes made in code, such as
        /// loading values in OnSourceChanged. Exceptions from value-change handling go to
        /// ExceptionHandler.Handle instead of leaving the event handler.
        /// </summary>
        private void OnInnerTextChanged(object sender, System.EventArgs e)
        {
            try
            {
                base.OnValueChanged(e);
            }
            catch (System.Exception ex)
            {
                ExceptionHandler.Handle(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when not null. base.Dispose then disposes the control
            // and its child editors.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Both editors start with limits equal to the Int32 range. The text box is docked Fill,
        /// while the combo box gets a fixed spot and size until OnSourceChanged re-docks it. Both
        /// TextChanged events are wired to OnInnerTextChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.numericTextBox = new NumericTextBox();
            this.numericComboBox = new NumericComboBox();
            this.SuspendLayout();
            // 
            // numericTextBox
            // 
            this.numericTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericTextBox.Location = new System.Drawing.Point(0, 0);
            this.numericTextBox.MaximumValue = 2147483647D;
            this.numericTextBox.MinimumValue = -2147483648D;
            this.numericTextBox.Name = "MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK.AIOLDCDEEIBOIDALAPJKMJBFOLNLFINJNGGF";
            this.numericTextBox.Size = new System.Drawing.Size(150, 20);
            this.numericTextBox.TabIndex = 0;
            this.numericTextBox.TextChanged += new System.EventHandler(this.OnInnerTextChanged);
            // 
            // numericComboBox
            // 
            this.numericComboBox.FormattingEnabled = true;
            this.numericComboBox.IsActive = false;
            this.numericComboBox.Location = new System.Drawing.Point(87, 0);
            this.numericComboBox.MaximumValue = 2147483647D;
            this.numericComboBox.MinimumValue = -2147483648D;
            this.numericComboBox.Multiline = false;
            this.numericComboBox.Name = "MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK.CEDIKICPIELNMNOLFLIANJDIMAKLMADALNEK";
            this.numericComboBox.ResetSelectionOnResize = false;
            this.numericComboBox.SeparatorIndex = -1;
            this.numericComboBox.Size = new System.Drawing.Size(48, 21);
            this.numericComboBox.TabIndex = 1;
            this.numericComboBox.TextChanged += new System.EventHandler(this.OnInnerTextChanged);
            // 
            // NumericEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.numericTextBox);
            this.Controls.Add(this.numericComboBox);
            this.Name = "OBIELBDLPIALGBAFMAANBECIHICOMKHNAHIO.GPHGKBJBDOGCOPEDEDIPGPIGEGLGJBOCEHEC";
            this.Size = new System.Drawing.Size(150, 21);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
