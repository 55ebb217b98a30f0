/*
 * Keeps a WinForms text box to numeric input by handing its checks and its settings to one
 * NumericValidator. Typed keys go to the validator's key-press handler, while pasted clipboard
 * text and assignments to Text are checked before they reach the base control. The Validating
 * event cancels leaving the control while the text fails. DoubleValue and IntegerValue parse the
 * current text into the validator, and their setters format a number back into text. Range, sign,
 * precision, number type and empty-text settings are stored on the validator, not on the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Melvemex.Shared.General.UserinterfaceLayer.General;

namespace UserControls
{
	/// <summary>
	/// Summary description for NumericTextBox.
	/// </summary>
	/// 
	[ToolboxBitmap (typeof (NumericTextBox))]
	[ToolboxItem(true)]
	[DesignerCategory("Code")]
	public class NumericTextBox : System.Windows.Forms.TextBox
	{
		/// <summary>
		/// Holds both the configuration and the last parsed value. Every property below reads or
		/// writes it, and the constructor creates it.
		/// </summary>
		private NumericValidator m_Validator;
		public NumericTextBox()
		{
			ComponentInitializer.Current.Initialize();

			m_Validator = new NumericValidator();

			// This goes through the redefined MaxLength setter, which caps any length at 20.
			if (!DesignMode)
				MaxLength = 20;
		}

		#region Properties

		/// <summary>
		/// The value to show in the control or the value returned. 
		/// </summary>
		[System.ComponentModel.Category("Melvemex")]
		[System.ComponentModel.Description("The value for editing doubles")]
		[DefaultValue(0d)]
		public double DoubleValue
		{
			get
			{
				if (!DesignMode)
				{
					ENumericComponentError rError = ENumericComponentError.eNoError;
					// When the text is invalid, only a message is shown, and the getter returns
					// whatever value the validator stored last.
					if (!m_Validator.IsValidValue(Text, ref rError))
					{
						m_Validator.ShowMessage(rError, Text);
					}
					else if (!string.IsNullOrEmpty(Text))
					{
						m_Validator.SetDoubleValue(Text);
					}
					else
					{
						// Empty but valid text yields the larger of MinimumValue and zero. With
						// the default minimum of double.MinValue this gives 0, and with a minimum
						// of 5 it gives 5.
						double dAux = Math.Max(MinimumValue, 0);
						m_Validator.SetDoubleValue(dAux.ToString());
					}
				}

				return m_Validator.DoubleValue;
			}
			set
			{
				ENumericComponentError rError = ENumericComponentError.eNoError;

				// If the formatted number fails validation, for example because it is above
				// MaximumValue, both the text and the stored value stay unchanged and no message
				// is shown.
				string sValue = NumberFormatter.FormatDouble(value    , m_Validator.NumericPrecision);
				if (m_Validator.IsValidValue(sValue, ref rError))
				{
					base.Text = sValue;
					m_Validator.SetDoubleValue(sValue);
				}
			}
		}

		/// <summary>
		/// The value to show in the control or the value returned. 
		/// </summary>
		[System.ComponentModel.Description("The value for editing integers")]
		[System.ComponentModel.Category("Melvemex")]
		[System.ComponentModel.DefaultValue(0)]
		public int IntegerValue
		{
			get
			{
				if (!DesignMode)
				{
					ENumericComponentError rError = ENumericComponentError.eNoError;
					if (!m_Validator.IsValidValue(Text, ref rError))
					{
						m_Validator.ShowMessage(rError, Text);
					}
					else if (!string.IsNullOrEmpty(Text))
					{
						m_Validator.SetIntegerValue(Text);
					}
					else
					{
						// Convert.ToInt32 rounds to the nearest integer, with halves going to the
						// even one, so a minimum of 2.5 gives 2 and a minimum of 3.5 gives 4.
						int iAux = Convert.ToInt32(Math.Max(MinimumValue, 0));
						m_Validator.SetIntegerValue(iAux.ToString());
					}
				}

				return m_Validator.IntegerValue;
			}
			set
			{
				ENumericComponentError rError = ENumericComponentError.eNoError;

				// No precision is applied here, unlike the double setter.
				string sValue = NumberFormatter.FormatInteger(value);
				if (m_Validator.IsValidValue(sValue, ref rError))
				{
					// This writes base.Text directly, skipping the redefined Text setter, because
					// the string was already validated on the line above.
					base.Text = sValue;
					m_Validator.SetIntegerValue(sValue);
				}
			}
		}

		/// <summary>
		/// The numeric validation type
		/// </summary>
		[System.ComponentModel.Category("Melvemex")]
		[System.ComponentModel.Description("Select type of number to validate")]
		[DefaultValue(EValidateType.Integer)]
		public EValidateType NumberType
		{
			get
			{
				return m_Validator.NumberType;
			}
			set 
			{ 
				m_Validator.NumberType = value; 
			}
		}

		/// <summary>
		/// The number of decimals allowed if the validation type is Double
		/// </summary>
		/// 
		[System.ComponentModel.DefaultValue(2)]
		[System.ComponentModel.Description("Number of digits allowed if the validation type is Double ")]
		[System.ComponentModel.Category("Melvemex")]
		public int NumericPrecision
		{
			get
			{
				return m_Validator.NumericPrecision;
			}
			set
			{
				m_Validator.NumericPrecision = value;
			}
		}

		/// <summary>
		/// Allow negative numbers
		/// </summary>
		[System.ComponentModel.Category("Melvemex")]
		[System.ComponentModel.DefaultValue(true)]
		[System.ComponentModel.Description("Allow negative numbers")]
		public bool AllowNegative
		{
			get
			{
				return m_Validator.AllowNegative;
			}
			set
			{
				m_Validator.AllowNegative = value;
			}
		}

		/// <summary>
		/// Allow the return of an empty value. If is false and empty control, 
		/// exists an error validating.
		/// </summary>
		[System.ComponentModel.Description("Allow Text property to be empty")]
		[System.ComponentModel.Category("Melvemex")]
		[System.ComponentModel.DefaultValue(true)]
		public bool AllowEmptyValue
		{
			get
			{
				return m_Validator.AllowEmptyValue;
			}
			set
			{
				m_Validator.AllowEmptyValue = value;
			}
		}

		/// <summary>
		/// Indicate a numeric value is filled 
		/// </summary>
		[System.ComponentModel.Category("Melvemex")]
		[System.ComponentModel.Description("Indicate a numeric value is filled ")]
		[System.ComponentModel.Browsable(false)]
		public bool IsEmpty
		{
			get
			{
				// The raw text is tested, so a string of spaces counts as filled.
				return string.IsNullOrEmpty(Text);
			}
		}

		/// <summary>
		/// The minimum value of the control.	(Int or Double)
		/// </summary>
		[System.ComponentModel.Category("Melvemex")]
		[System.ComponentModel.Description("Minimum value")]
		[System.ComponentModel.DefaultValue(double.MinValue)]
		public double MinimumValue
		{
			get
			{
				return m_Validator.MinimumValue;
			}
			set
			{
				m_Validator.MinimumValue = value;
			}
		}

		/// <summary>
		/// The maximum value of the control.	(Int or Double)
		/// </summary>
		[System.ComponentModel.Category("Melvemex")]
		[System.ComponentModel.Description("Maximum value")]
		[System.ComponentModel.DefaultValue(double.MaxValue)]
		public double MaximumValue
		{
			get
			{
				return m_Validator.MaximumValue;
			}
			set
			{
				m_Validator.MaximumValue = value;
			}
		}

		#endregion 

		/////////////////////////////////////////////////////////////////
		#region Redefine of Text
		
		[System.ComponentModel.Browsable(false)]
		public new string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				ENumericComponentError rError = ENumericComponentError.eNoError;
				// An invalid assignment keeps the previous text and shows the validator's message
				// instead.
				if (m_Validator.IsValidValue(value, ref rError))
					base.Text = value;
				else
					m_Validator.ShowMessage(rError, value);
			}
		}
		#endregion
		/////////////////////////////////////////////////////////////////

	
		#region Redefine of MaxLength

		[System.ComponentModel.DefaultValue(20)]
		[System.ComponentModel.Browsable(false)]
		public new int MaxLength
		{
			get
			{
				return base.MaxLength;
			}
			set
			{
				// Larger requests are clamped: 50 becomes 20, while 8 stays 8.
				if (value > 20)
					value = 20;
				base.MaxLength = value;

			}
		}

		#endregion

		//////////////////////////////////////////////////////////////////
		#region IsValid

		/// <summary>
		/// Indicate a numeric value is valid for current configuration.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool IsValid
		{
			get
			{
				ENumericComponentError rError = ENumericComponentError.eNoError;

				// This only checks the text. It neither shows a message nor updates the stored
				// value.
				return m_Validator.IsValidValue(Text, ref rError);
			}
		}


		#endregion

		//methods
		////////////////////////////////////////////////////////////////
		#region Validating

		/// <summary>
		/// Validate the numeric value according to type in the control.
		/// </summary>
		/// <param name="e">cancelEvent arguments</param>
		protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
		{
			base.OnValidating (e);
			// The check runs only when no earlier handler has already cancelled.
			if (!e.Cancel)
				Validate(e);

		}

		private void Validate(System.ComponentModel.CancelEventArgs e)
		{
			string sValue = Text;
			ENumericComponentError rError = ENumericComponentError.eNoError;
			if (!m_Validator.IsValidValue(sValue, ref rError))
			{
				e.Cancel = true;
				// The whole text is selected before the message and the refocus, so the user can
				// type over the bad value at once.
				Select(0, Text.Length);
				m_Validator.ShowMessage(rError, sValue);
				Focus();
			}
		}

		#endregion

		/// <summary>
		/// Methods to control special keyboard combinations
		/// </summary>
		/// <param name="e"></param>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Each shortcut is acted on here, and base.OnKeyDown still runs afterwards for every
			// key.
			if (e.KeyData == (Keys.Control | Keys.A))
				SelectAll();

			if (e.KeyData == (Keys.Control | Keys.V))
				Paste();

			if (e.KeyData == (Keys.Control | Keys.C))
				Copy();

			if (e.KeyData == (Keys.Control | Keys.X))
				Cut();

			base.OnKeyDown( e );
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress (e);

			// The selection start, selection length and current text are passed along so the
			// handler sees the whole editing context for the key.
			if (!this.ReadOnly)
				m_Validator.HandleKeyPress(e, this.SelectionStart, this.SelectionLength, Text);
		}

		protected override void WndProc(ref Message m)
		{
			//to control paste commands
			if (m.Msg == 0x0302)
			{
				// Only the clipboard text on its own is validated, not the text that would result
				// from inserting it at the caret. When it fails, the message is never passed to
				// the base, so nothing is pasted.
				string paste = Clipboard.GetText();
				ENumericComponentError rError = ENumericComponentError.eNoError;
				if (m_Validator.IsValidValue(paste, ref rError))
					base.WndProc (ref m);
				else
					m_Validator.ShowMessage(rError,paste);
			}
			else
				base.WndProc (ref m);

		}
		
	}
}
