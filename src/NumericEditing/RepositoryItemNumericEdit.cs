/*
 * Provides a DevExpress button-edit repository item and its private editor control that accept
 * only numeric text, integer or double depending on NumberType. Range, sign, precision and
 * empty-text settings live in a NumericEditHelper owned by the repository item, and the editor's
 * same-named properties reach it through Properties. Text is checked by the helper when typed,
 * assigned, pasted, read as a number and validated on leaving the control. Static constructors
 * register the editor and repository item pair in the DevExpress editor registry.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using ProtectedStrings;
using Melvemex.Shared.General.UserinterfaceLayer.General;

namespace NumericEditing
{
	[UserRepositoryItem("RegisterNumericEdit")]
	public class RepositoryItemNumericEdit : RepositoryItemButtonEdit
	{
		/// <summary>
		/// Editor control bound to RepositoryItemNumericEdit; it holds no settings of its own and
		/// routes every check through Properties.Helper.
		/// </summary>
		[DesignerCategory("Code")]
		[ToolboxItem(true)]
		[ToolboxBitmap(typeof(RepositoryItemNumericEdit.NumericEdit))]
		private class NumericEdit : ButtonEdit
		{
			public override string EditorTypeName
			{
				get
				{
					return StringTable.Get(169864);
				}
			}

			/// <summary>
			/// The cast yields null if the base properties object is some other repository item
			/// type, and every member below that uses Properties relies on it being non-null.
			/// </summary>
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
			public RepositoryItemNumericEdit Properties
			{
				get
				{
					return base.Properties as RepositoryItemNumericEdit;
				}
			}

			[DefaultValue(0.0)]
			[Category("Melvemex")]
			[Description("The value for editing doubles")]
			public double DoubleValue
			{
				// Reading this has side effects: outside design mode it re-parses the current Text
				// into the helper first. Invalid text only shows the helper's message, so the
				// value returned is whatever the helper held before.
				get
				{
					if (!base.DesignMode)
					{
						ENumericComponentError eNumericComponentError = ENumericComponentError.eNoError;
						if (!Properties.Helper.ValidateText(Text, ref eNumericComponentError))
						{
							Properties.Helper.ShowMessage(eNumericComponentError, Text);
						}
						else if (!string.IsNullOrEmpty(Text))
						{
							Properties.Helper.SetDoubleValue(Text);
						}
						else
						{
							// Empty text falls back to the minimum clamped at zero, e.g.
							// MinimumValue -5 gives "0" and MinimumValue 3 gives "3".
							double minimumValue = Math.Max(MinimumValue, 0.0);
							Properties.Helper.SetDoubleValue(minimumValue.ToString());
						}
					}
					return Properties.Helper.DoubleValue;
				}
				// Text that fails validation after formatting is dropped without a message, and
				// both Text and the stored value keep their old contents.
				set
				{
					ENumericComponentError eNumericComponentError = ENumericComponentError.eNoError;
					string str = NumberFormatter.FormatDouble(value);
					if (Properties.Helper.ValidateText(str, ref eNumericComponentError))
					{
						// Assigns base.Text directly, so the overriding Text setter does not
						// validate a second time.
						base.Text = str;
						Properties.Helper.SetDoubleValue(str);
					}
				}
			}

			[Category("Melvemex")]
			[DefaultValue(0)]
			[Description("The value for editing integers")]
			public int IntegerValue
			{
				// Same read-time re-parse as DoubleValue, but the helper stores an integer.
				get
				{
					if (!base.DesignMode)
					{
						ENumericComponentError eNumericComponentError = ENumericComponentError.eNoError;
						if (!Properties.Helper.ValidateText(Text, ref eNumericComponentError))
						{
							Properties.Helper.ShowMessage(eNumericComponentError, Text);
						}
						else if (!string.IsNullOrEmpty(Text))
						{
							Properties.Helper.SetIntegerValue(Text);
						}
						else
						{
							// Convert.ToInt32 rounds half to even, so a MinimumValue of 2.5 gives
							// 2 and 3.5 gives 4; a negative minimum gives 0.
							int value = Convert.ToInt32(Math.Max(MinimumValue, 0.0));
							Properties.Helper.SetIntegerValue(value.ToString());
						}
					}
					return Properties.Helper.IntegerValue;
				}
				set
				{
					ENumericComponentError eNumericComponentError = ENumericComponentError.eNoError;
					string str = NumberFormatter.FormatInteger(value);
					if (Properties.Helper.ValidateText(str, ref eNumericComponentError))
					{
						base.Text = str;
						Properties.Helper.SetIntegerValue(str);
					}
				}
			}

			/// <summary>
			/// This property and the ones below down to MaxLength only forward to the repository
			/// item, which keeps the real state.
			/// </summary>
			[Description("Select type of number to validate")]
			[Category("Melvemex")]
			[DefaultValue(Melvemex.Shared.General.UserinterfaceLayer.General.EValidateType.Integer)]
			public Melvemex.Shared.General.UserinterfaceLayer.General.EValidateType NumberType
			{
				get
				{
					return Properties.NumberType;
				}
				set
				{
					Properties.NumberType = value;
				}
			}

			[Description("Number of digits allowed if the validation type is Double ")]
			[Category("Melvemex")]
			[DefaultValue(2)]
			public int NumericPrecision
			{
				get
				{
					return Properties.NumericPrecision;
				}
				set
				{
					Properties.NumericPrecision = value;
				}
			}

			[Category("Melvemex")]
			[Description("Allow negative numbers")]
			[DefaultValue(true)]
			public bool AllowNegative
			{
				get
				{
					return Properties.AllowNegative;
				}
				set
				{
					Properties.AllowNegative = value;
				}
			}

			[Category("Melvemex")]
			[DefaultValue(true)]
			[Description("Allow Text property to be empty")]
			public bool AllowEmptyValue
			{
				get
				{
					return Properties.AllowEmptyValue;
				}
				set
				{
					Properties.AllowEmptyValue = value;
				}
			}

			[Category("Melvemex")]
			[Browsable(false)]
			[Description("Indicate a numeric value is filled ")]
			public bool IsEmpty
			{
				get
				{
					// True for both null and empty text, whatever AllowEmptyValue is set to.
					return string.IsNullOrEmpty(Text);
				}
			}

			[DefaultValue(-1.7976931348623157E+308)]
			[Description("Minimum value")]
			[Category("Melvemex")]
			public double MinimumValue
			{
				get
				{
					return Properties.MinimumValue;
				}
				set
				{
					Properties.MinimumValue = value;
				}
			}

			[Category("Melvemex")]
			[Description("Maximum value")]
			[DefaultValue(1.7976931348623157E+308)]
			public double MaximumValue
			{
				get
				{
					return Properties.MaximumValue;
				}
				set
				{
					Properties.MaximumValue = value;
				}
			}

			[Browsable(false)]
			[DefaultValue(20)]
			public int MaxLength
			{
				get
				{
					return Properties.MaxLength;
				}
				set
				{
					Properties.MaxLength = value;
				}
			}

			[Browsable(false)]
			public new string Text
			{
				get
				{
					return base.Text;
				}
				// Assigned text that fails validation is not stored; the helper's message is shown
				// and the old text stays.
				set
				{
					ENumericComponentError eNumericComponentError = ENumericComponentError.eNoError;
					if (Properties.Helper.ValidateText(value, ref eNumericComponentError))
					{
						base.Text = value;
					}
					else
					{
						Properties.Helper.ShowMessage(eNumericComponentError, value);
					}
				}
			}

			[Browsable(false)]
			public bool IsValid
			{
				// Runs the same validation as the setters and OnValidating but shows no message,
				// so callers can test without prompting the user.
				get
				{
					ENumericComponentError eNumericComponentError = ENumericComponentError.eNoError;
					return Properties.Helper.ValidateText(Text, ref eNumericComponentError);
				}
			}

			public NumericEdit()
			{
				RuntimeSupport.ModuleInitializer.Initialize();
			}

			/// <summary>
			/// Touching the editor type also registers it, so registration does not depend on the
			/// repository item type being initialized first.
			/// </summary>
			static NumericEdit()
			{
				RuntimeSupport.ModuleInitializer.Initialize();
				RepositoryItemNumericEdit.RegisterNumericEdit();
			}

			/// <summary>
			/// Restores the edit value recorded in the base editor's fOldEditValue, or empty text
			/// if that is null, going through the validating Text setter.
			/// </summary>
			private void Cancel()
			{
				Text = ((fOldEditValue == null) ? string.Empty : fOldEditValue.ToString());
			}

			protected override void OnKeyDown(KeyEventArgs e)
			{
				// Each clipboard and select-all shortcut is run explicitly and then still passed
				// to the base handler.
				if (e.KeyData == (Keys.Control | Keys.A))
				{
					SelectAll();
				}
				if (e.KeyData == (Keys.Control | Keys.V))
				{
					Paste();
				}
				if (e.KeyData == (Keys.Control | Keys.C))
				{
					Copy();
				}
				if (e.KeyData == (Keys.Control | Keys.X))
				{
					Cut();
				}
				base.OnKeyDown(e);
			}

			protected override void OnKeyPress(KeyPressEventArgs e)
			{
				// The base handler runs first; the helper then gets the selection span and current
				// text so it can judge what the key press would produce.
				base.OnKeyPress(e);
				if (!Properties.ReadOnly)
				{
					Properties.Helper.HandleKeyPress(e, base.SelectionStart, base.SelectionLength, Text);
				}
			}

			protected override void OnValidating(CancelEventArgs e)
			{
				base.OnValidating(e);
				// Skips the numeric check when a base handler has already cancelled validation.
				if (!e.Cancel)
				{
					string text = Text;
					ENumericComponentError eNumericComponentError = ENumericComponentError.eNoError;
					if (!Properties.Helper.ValidateText(text, ref eNumericComponentError))
					{
						// With RevertOnInvalid the old value returns and focus may leave;
						// otherwise focus is held, the whole text is selected and the message is
						// shown.
						if (Properties.RevertOnInvalid)
						{
							Cancel();
						}
						else
						{
							e.Cancel = true;
							Select(0, Text.Length);
							Properties.Helper.ShowMessage(eNumericComponentError, text);
						}
					}
				}
			}

			protected override void WndProc(ref Message msg)
			{
				// For message 770 the clipboard text is validated on its own before the base
				// control is allowed to handle the message.
				if (msg.Msg == 770)
				{
					string text = Clipboard.GetText();
					ENumericComponentError eNumericComponentError = ENumericComponentError.eNoError;
					if (Properties.Helper.ValidateText(text, ref eNumericComponentError))
					{
						base.WndProc(ref msg);
					}
					else
					{
						Properties.Helper.ShowMessage(eNumericComponentError, text);
					}
				}
				else
				{
					base.WndProc(ref msg);
				}
			}
		}

		/// <summary>
		/// Single settings holder created in the constructor and shared with the editor through
		/// Helper.
		/// </summary>
		private NumericEditHelper helper;

		private bool revertOnInvalid;

		public override string EditorTypeName
		{
			get
			{
				return StringTable.Get(169864);
			}
		}

		[Description("Select type of number to validate")]
		[DefaultValue(Melvemex.Shared.General.UserinterfaceLayer.General.EValidateType.Integer)]
		[Category("Melvemex")]
		public Melvemex.Shared.General.UserinterfaceLayer.General.EValidateType NumberType
		{
			get
			{
				return helper.NumberType;
			}
			set
			{
				helper.NumberType = value;
			}
		}

		[Description("Number of digits allowed if the validation type is Double ")]
		[Category("Melvemex")]
		[DefaultValue(2)]
		public int NumericPrecision
		{
			get
			{
				return helper.NumericPrecision;
			}
			set
			{
				helper.NumericPrecision = value;
			}
		}

		[Category("Melvemex")]
		[Description("Allow negative numbers")]
		[DefaultValue(true)]
		public bool AllowNegative
		{
			get
			{
				return helper.AllowNegative;
			}
			set
			{
				helper.AllowNegative = value;
			}
		}

		[DefaultValue(true)]
		[Description("Allow Text property to be empty")]
		[Category("Melvemex")]
		public bool AllowEmptyValue
		{
			get
			{
				return helper.AllowEmptyValue;
			}
			set
			{
				helper.AllowEmptyValue = value;
			}
		}

		[Description("Minimum value")]
		[DefaultValue(-1.7976931348623157E+308)]
		[Category("Melvemex")]
		public double MinimumValue
		{
			get
			{
				return helper.MinimumValue;
			}
			set
			{
				helper.MinimumValue = value;
			}
		}

		[Description("Maximum value")]
		[Category("Melvemex")]
		[DefaultValue(1.7976931348623157E+308)]
		public double MaximumValue
		{
			get
			{
				return helper.MaximumValue;
			}
			set
			{
				helper.MaximumValue = value;
			}
		}

		[Description("Maximum value")]
		[Category("Melvemex")]
		[DefaultValue(false)]
		public bool RevertOnInvalid
		{
			get
			{
				return revertOnInvalid;
			}
			set
			{
				revertOnInvalid = value;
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
				// Lengths above 20 are clamped, e.g. setting 50 stores 20; smaller values pass
				// through unchanged.
				if (value > 20)
				{
					value = 20;
				}
				base.MaxLength = value;
			}
		}

		public NumericEditHelper Helper
		{
			get
			{
				return helper;
			}
		}

		public RepositoryItemNumericEdit()
		{
			RuntimeSupport.ModuleInitializer.Initialize();
			helper = new NumericEditHelper();
			// Outside design mode the length is set through the clamping setter above.
			if (!base.DesignMode)
			{
				MaxLength = 20;
			}
			InitializeButtons();
		}

		/// <summary>
		/// Virtual so a derived item can supply buttons; this version clears them, leaving a button
		/// edit with no buttons.
		/// </summary>
		protected virtual void InitializeButtons()
		{
			Buttons.Clear();
		}

		/// <summary>
		/// Copies base settings first, then the numeric ones; NumericPrecision is copied only when
		/// the source validates doubles, otherwise this item keeps its own precision.
		/// </summary>
		public override void Assign(RepositoryItem item)
		{
			base.Assign(item);
			RepositoryItemNumericEdit source = item as RepositoryItemNumericEdit;
			if (source != null)
			{
				NumberType = source.NumberType;
				if (source.NumberType == Melvemex.Shared.General.UserinterfaceLayer.General.EValidateType.Double)
				{
					NumericPrecision = source.NumericPrecision;
				}
				AllowNegative = source.AllowNegative;
				AllowEmptyValue = source.AllowEmptyValue;
				MinimumValue = source.MinimumValue;
				MaximumValue = source.MaximumValue;
				RevertOnInvalid = source.RevertOnInvalid;
			}
		}

		static RepositoryItemNumericEdit()
		{
			RuntimeSupport.ModuleInitializer.Initialize();
			RegisterNumericEdit();
		}

		public static void RegisterNumericEdit()
		{
			// Any failure while loading the toolbox image is swallowed, leaving the image null,
			// and registration below still runs.
			Image image = null;
			try
			{
				Assembly executingAssembly = Assembly.GetExecutingAssembly();
				image = (Bitmap)Image.FromStream(executingAssembly.GetManifestResourceStream(StringTable.Get(168642)));
			}
			catch
			{
			}
			// Pairs the editor with this repository item, the standard button-edit view info and a
			// new button-edit painter under the editor type name that both EditorTypeName getters
			// return.
			EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(StringTable.Get(169864), typeof(NumericEdit), typeof(RepositoryItemNumericEdit), typeof(ButtonEditViewInfo), new ButtonEditPainter(), true, image));
		}
	}
}
