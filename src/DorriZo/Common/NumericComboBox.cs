/*
 * Combo box that accepts only numbers, handing every rule about type, sign, precision, range and
 * emptiness to one NumericValidator, which also keeps the last parsed value. Typing, pasting,
 * assigning Text and losing focus each run the validator on the candidate text and show its
 * message when that text is rejected. Outside design mode, DoubleValue and IntegerValue reparse
 * the current text into the validator on each read and then return what it stores.
 */
using System;
using System.Windows.Forms;
using Melvemex.Shared.General.UserinterfaceLayer.General;
using System.ComponentModel;
using System.Drawing;
using DorriZo.Common;

namespace DorriZo.Common;

[ToolboxBitmap(typeof(NumericComboBox))]
[DesignerCategory("Code")]
[ToolboxItem(true)]
public class NumericComboBox : MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK.AutoComboBox
{
	/// <summary>
	/// Created in the constructor; every property below reads and writes through it, so it must
	/// exist before any of them is used.
	/// </summary>
	private NumericValidator validator;

	[DefaultValue(0.0)]
	public double DoubleValue
	{
		get
		{
			if (!base.DesignMode)
			{
				ENumericComponentError eMostForm = ENumericComponentError.eNoError;
				// On invalid text the message is shown and the value stored by the last good parse
				// is returned unchanged.
				if (!validator.Validate(Text, ref eMostForm))
				{
					validator.ShowMessage(eMostForm, Text);
				}
				else if (!string.IsNullOrEmpty(Text))
				{
					validator.SetDoubleValue(Text);
				}
				else
				{
					// Empty text reads as zero when the range allows it, otherwise as the minimum:
					// MinimumValue -5 gives 0, and MinimumValue 3 gives 3.
					double num = Math.Max(MinimumValue, 0.0);
					validator.SetDoubleValue(num.ToString());
				}
			}
			return validator.DoubleValue;
		}
		set
		{
			ENumericComponentError eMostForm = ENumericComponentError.eNoError;
			string text = NumberFormatter.FormatDouble(value);
			// Values the validator rejects are dropped without a message, leaving Text and the
			// stored value as they were.
			if (validator.Validate(text, ref eMostForm))
			{
				base.Text = text;
				validator.SetDoubleValue(text);
			}
		}
	}

	[DefaultValue(0)]
	public int IntegerValue
	{
		get
		{
			if (!base.DesignMode)
			{
				ENumericComponentError eMostForm = ENumericComponentError.eNoError;
				if (!validator.Validate(Text, ref eMostForm))
				{
					validator.ShowMessage(eMostForm, Text);
				}
				else if (!string.IsNullOrEmpty(Text))
				{
					validator.SetIntegerValue(Text);
				}
				else
				{
					// Convert.ToInt32 rounds halves to even, so MinimumValue 2.5 gives 2 here.
					int num = Convert.ToInt32(Math.Max(MinimumValue, 0.0));
					validator.SetIntegerValue(num.ToString());
				}
			}
			return validator.IntegerValue;
		}
		set
		{
			ENumericComponentError eMostForm = ENumericComponentError.eNoError;
			string text = NumberFormatter.FormatInteger(value);
			if (validator.Validate(text, ref eMostForm))
			{
				base.Text = text;
				validator.SetIntegerValue(text);
			}
		}
	}

	[Category("Melvemex")]
	[DefaultValue(EValidateType.Integer)]
	[Description("Select type of number to validate")]
	public EValidateType NumberType
	{
		get
		{
			return validator.NumberType;
		}
		set
		{
			validator.NumberType = value;
		}
	}

	[Category("Melvemex")]
	[Description("Number of digits allowed if the validation type is Double ")]
	[DefaultValue(2)]
	public int NumericPrecision
	{
		get
		{
			return validator.NumericPrecision;
		}
		set
		{
			validator.NumericPrecision = value;
		}
	}

	[DefaultValue(true)]
	[Category("Melvemex")]
	[Description("Allow negative numbers")]
	public bool AllowNegative
	{
		get
		{
			return validator.AllowNegative;
		}
		set
		{
			validator.AllowNegative = value;
		}
	}

	[Description("Allow Text property to be empty")]
	[DefaultValue(true)]
	[Category("Melvemex")]
	public bool AllowEmptyValue
	{
		get
		{
			return validator.AllowEmptyValue;
		}
		set
		{
			validator.AllowEmptyValue = value;
		}
	}

	[Browsable(false)]
	[Description("Indicate a numeric value is filled ")]
	[Category("Melvemex")]
	public bool IsEmpty => string.IsNullOrEmpty(Text);

	[Category("Melvemex")]
	[DefaultValue(double.MinValue)]
	[Description("Minimum value")]
	public double MinimumValue
	{
		get
		{
			return validator.MinimumValue;
		}
		set
		{
			validator.MinimumValue = value;
		}
	}

	[DefaultValue(double.MaxValue)]
	[Description("Maximum value")]
	[Category("Melvemex")]
	public double MaximumValue
	{
		get
		{
			return validator.MaximumValue;
		}
		set
		{
			validator.MaximumValue = value;
		}
	}

	[Browsable(false)]
	public string Text
	{
		get
		{
			return base.Text;
		}
		set
		{
			ENumericComponentError eMostForm = ENumericComponentError.eNoError;
			// Rejected text leaves the shown text unchanged and only shows the validator's
			// message.
			if (validator.Validate(value, ref eMostForm))
			{
				base.Text = value;
			}
			else
			{
				validator.ShowMessage(eMostForm, value);
			}
		}
	}

	[Browsable(false)]
	[DefaultValue(20)]
	public new int MaxLength
	{
		get
		{
			return base.MaxLength;
		}
		set
		{
			// Lengths above 20 are clamped, so MaxLength never exceeds 20.
			if (value > 20)
			{
				value = 20;
			}
			base.MaxLength = value;
		}
	}

	public NumericComboBox()
	{
		validator = new NumericValidator();
		if (!base.DesignMode)
		{
			MaxLength = 20;
		}
	}

	protected override void OnKeyDown(KeyEventArgs e)
	{
		if (e.KeyData == (Keys.A | Keys.Control))
		{
			SelectAll();
		}
		if (e.KeyData == (Keys.V | Keys.Control))
		{
			// Ctrl+V appends the clipboard text to the end, not at the caret, and the result is
			// validated like assigned text.
			Text = base.Text + Clipboard.GetText();
			e.SuppressKeyPress = true;
		}
		if (e.KeyData == (Keys.C | Keys.Control) && !string.IsNullOrEmpty(SelectedText))
		{
			Clipboard.SetText(SelectedText);
		}
		if (e.KeyData == (Keys.X | Keys.Control) && !string.IsNullOrEmpty(SelectedText))
		{
			Clipboard.SetText(SelectedText);
			// Cutting writes base.Text directly, so the shortened text is not validated.
			base.Text = base.Text.Remove(base.SelectionStart, SelectedText.Length);
		}
		base.OnKeyDown(e);
	}

	protected override void OnKeyPress(KeyPressEventArgs e)
	{
		base.OnKeyPress(e);
		// Key filtering applies only in DropDown style, where the text portion is editable.
		if (base.DropDownStyle == ComboBoxStyle.DropDown)
		{
			validator.HandleKeyPress(e, base.SelectionStart, base.SelectionLength, base.Text);
		}
	}

	protected override void OnValidating(CancelEventArgs e)
	{
		base.OnValidating(e);
		if (!e.Cancel)
		{
			string text = base.Text;
			ENumericComponentError eMostForm = ENumericComponentError.eNoError;
			if (!validator.Validate(text, ref eMostForm))
			{
				// Cancelling keeps focus in the box, and selecting all of the text lets the user
				// retype it at once.
				e.Cancel = true;
				Select(0, base.Text.Length);
				validator.ShowMessage(eMostForm, text);
			}
		}
	}

	protected override void WndProc(ref Message m)
	{
		// For message 770 only the clipboard text is validated, not the combined result; the
		// message is passed on only when that text is valid, and otherwise it is swallowed after
		// the error is shown.
		if (m.Msg == 770)
		{
			string text = Clipboard.GetText();
			ENumericComponentError eMostForm = ENumericComponentError.eNoError;
			if (validator.Validate(text, ref eMostForm))
			{
				base.WndProc(ref m);
			}
			else
			{
				validator.ShowMessage(eMostForm, text);
			}
		}
		else
		{
			base.WndProc(ref m);
		}
	}
}
