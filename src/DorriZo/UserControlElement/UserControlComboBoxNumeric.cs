/*
 * A UserControlMultipleItems that edits a numeric member through a NumericComboBox. When the
 * source changes, it fills the list with a placeholder or keyword marker, the configured Items,
 * and optionally the edited objects' own values. It then selects either the shared value or the
 * marker. ControlValue reads back an int or a double depending on NumberType, or the keyword text
 * when the objects differ. Text changes raise the base ValueChanged, and the range and precision
 * properties pass straight through to the combo box.
 */
using Melvemex.Shared.General.UserinterfaceLayer.General;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DorriZo.UserControlElement
{
  [DesignerCategory("Code")]
  [ToolboxItem(true)]
  public class UserControlComboBoxNumeric : UserControlMultipleItems
  {
    private List<double> items;
    private bool addEditedObjectsValues;
    private IContainer components;
    private DorriZo.Common.NumericComboBox comboBox;

    public UserControlComboBoxNumeric() => this.InitializeComponent();

    [Browsable(false)]
    [DefaultValue(null)]
    [Category("Melvemex")]
    [Description("The value")]
    public override object ControlValue
    {
      get
      {
        // In the designer it returns null and does not read MultipleItems.
        return this.DesignMode ? (object) null : this.NumericComboBoxValue;
      }
      set
      {
        this.NumericComboBoxValue = value;
      }
    }

    public List<double> Items
    {
      get => this.items;
      set
      {
        // Assigning the same list instance again does nothing. To refill after changing the list,
        // assign a new list.
        if (object.ReferenceEquals((object) this.items, (object) value))
          return;
        this.items = value;
        if (this.DesignMode)
          return;
        this.OnSourceChanged();
      }
    }

    [Description("Set this property to true in order to add the values of the EditedObects to the items in the ComboBox.")]
    [Category("Melvemex")]
    [DefaultValue(false)]
    [Browsable(true)]
    public bool AddEditedObjectsValues
    {
      get => this.addEditedObjectsValues;
      set
      {
        if (this.addEditedObjectsValues == value)
          return;
        this.addEditedObjectsValues = value;
        this.OnSourceChanged();
      }
    }

    private object NumericComboBoxValue
    {
      get
      {
        object obj = (object) null;
        // The keyword text is returned as a string only when the objects really differ.
        // MultipleItemsValue then sees it as the initial value and leaves the objects untouched.
        if (this.MultipleItems.HaveDifferentValues && DorriZo.Common.KeywordValue.Instance.Matches(this.comboBox.Text))
          obj = (object) this.comboBox.Text;
        else
          obj = this.comboBox.NumberType == EValidateType.Integer ? (object) this.comboBox.IntegerValue : (object) this.comboBox.DoubleValue;
        return obj;
      }
      set
      {
        // In Integer mode a double is rounded away from zero, so 2.5 becomes 3 and -2.5 becomes
        // -3. Convert.ToInt32 throws for values outside the int range. For any NumberType other
        // than Integer or Double, nothing is set.
        Verification.Assert.True(this.IsIntegralNumber(value) || this.IsFloatingPointNumber(value));
        if (this.comboBox.NumberType == EValidateType.Integer)
        {
          this.comboBox.IntegerValue = this.IsIntegralNumber(value) ? Convert.ToInt32(value) : Convert.ToInt32(Math.Round(Convert.ToDouble(value), MidpointRounding.AwayFromZero));
        }
        else
        {
          if (this.comboBox.NumberType != EValidateType.Double)
            return;
          this.comboBox.DoubleValue = Convert.ToDouble(value);
        }
      }
    }

    private bool IsIntegralNumber(object value) => value is sbyte || value is byte || value is short || value is ushort || value is int || value is uint || value is long || value is ulong;

    private bool IsFloatingPointNumber(object value) => value is float || value is double;

    protected override void OnSourceChanged()
    {
      // Nothing is filled until both the edited objects and the member path are set.
      if (base.EditedObjects == null || base.EditMemberPath == null)
        return;
      this.comboBox.Items.Clear();
      // The marker items come first, ahead of the configured Items.
      if (this.MultipleItems.NoValues)
        this.comboBox.Items.Add((object) DorriZo.Common.PlaceholderValue.Instance);
      if (this.MultipleItems.HaveDifferentValues)
        this.comboBox.Items.Add((object) DorriZo.Common.KeywordValue.Instance);
      if (this.Items != null)
        this.comboBox.Items.AddRange(this.Items.Cast<object>().ToArray<object>());
      if (this.AddEditedObjectsValues)
      {
        foreach (object differentValue in this.MultipleItems.DifferentValues)
        {
          // With Items null, every non-null value is added, numeric or not. With Items set, only
          // numeric values whose double is absent from Items are added. For example, with Items
          // [1, 2] and values int 2 and int 7, only 7 is added.
          bool flag = this.IsIntegralNumber(differentValue) || this.IsFloatingPointNumber(differentValue);
          double num = flag ? Convert.ToDouble(differentValue) : 0.0;
          if (differentValue != null && (this.Items == null || flag && !this.Items.Contains(num)))
            this.comboBox.Items.Add(differentValue);
        }
      }
      // The selection is the shared value, or else KeywordValue when the values differ, or else
      // PlaceholderValue when there are none.
      this.comboBox.SelectedItem = !this.MultipleItems.HaveSameValue ? (!this.MultipleItems.HaveDifferentValues ? (object) DorriZo.Common.PlaceholderValue.Instance : (object) DorriZo.Common.KeywordValue.Instance) : this.MultipleItems.SameValue;
    }

    public bool AllowEmptyValue
    {
      get => this.comboBox.AllowEmptyValue;
      set => this.comboBox.AllowEmptyValue = value;
    }

    public bool AllowNegative
    {
      get => this.comboBox.AllowNegative;
      set => this.comboBox.AllowNegative = value;
    }

    public double MaximumValue
    {
      get => this.comboBox.MaximumValue;
      set => this.comboBox.MaximumValue = value;
    }

    public double MinimumValue
    {
      get => this.comboBox.MinimumValue;
      set => this.comboBox.MinimumValue = value;
    }

    public int NumericPrecision
    {
      get => this.comboBox.NumericPrecision;
      set => this.comboBox.NumericPrecision = value;
    }

    public EValidateType NumberType
    {
      get => this.comboBox.NumberType;
      set => this.comboBox.NumberType = value;
    }

    private void comboBox_TextChanged(object sender, EventArgs e)
    {
      // Exceptions from ValueChanged subscribers are handed to the handler instead of escaping the
      // combo box's TextChanged.
      try
      {
        this.OnValueChanged(e);
      }
      catch (Exception ex)
      {
        Interaction.ExceptionHandler.Handle(ex);
      }
    }

    protected override void Dispose(bool disposing)
    {
      // Only the designer container is disposed here; the base class handles the rest.
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// The combo box fills the control, and its default limits are the int range. The TextChanged
    /// wiring here is what drives this control's ValueChanged.
    /// </summary>
    private void InitializeComponent()
    {
      this.comboBox = new DorriZo.Common.NumericComboBox();
      this.SuspendLayout();
      this.comboBox.Dock = DockStyle.Fill;
      this.comboBox.FormattingEnabled = true;
      this.comboBox.IsActive = false;
      this.comboBox.Location = new Point(87, 0);
      this.comboBox.MaximumValue = (double) int.MaxValue;
      this.comboBox.MinimumValue = (double) int.MinValue;
      this.comboBox.Multiline = false;
      this.comboBox.Name = Obfuscation.StringTable.Get(180478);
      this.comboBox.ResetSelectionOnResize = false;
      this.comboBox.SeparatorIndex = -1;
      this.comboBox.Size = new Size(48, 21);
      this.comboBox.TabIndex = 1;
      this.comboBox.TextChanged += new EventHandler(this.comboBox_TextChanged);
      this.AutoScaleDimensions = new SizeF(6f, 13f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add((Control) this.comboBox);
      this.Name = Obfuscation.StringTable.Get(180512);
      this.Size = new Size(150, 21);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
