/*
 * Implements one row of a filter editor: a negation check box, combo boxes for object type,
 * property and comparison operator, one or two value text boxes with picker buttons, an optional
 * drop-down of fixed values, and add and delete buttons. Each user change writes into the bound
 * FilterItem, records the triggering control in changedControl and calls UpdateForm(false), which
 * reloads only what lies downstream of that control and then sets visibility and enabled state
 * from the item's flags. Typed text is converted back into values by GetValue according to the
 * item's data type, and key presses are filtered by CheckDataType. Add, Delete and
 * ChangedFixedList are raised with the FilterItem as sender, and TableResize lays the controls out
 * from right to left.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Data;
using Melvemex.Shared.General.UserinterfaceLayer.General;
using ComparisonOperator = FilterSystem.FilterActionItem;

namespace Melvemex.BLFramework.General.UserinterfaceLayer.Base.Dialogs.ListControl.Filter
{
	public partial class FilterForm : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Not created in InitializeComponent; it stays null until first read through the
		/// CmbFixedList property.
		/// </summary>
		protected System.Windows.Forms.ComboBox cmbFixedList;
		public System.ComponentModel.IContainer components;
		protected System.Windows.Forms.ComboBox cmbObjectType;
		protected System.Windows.Forms.ComboBox cmbObjectProperty;
		protected System.Windows.Forms.ComboBox cmbAction;
		protected System.Windows.Forms.TextBox txtValue1;
		protected System.Windows.Forms.Button btnValue1;
		protected System.Windows.Forms.TextBox txtValue2;
		protected System.Windows.Forms.Button btnValue2;
		protected System.Windows.Forms.Button btnAdd;
		protected System.Windows.Forms.Button btnDelete;
		protected System.Windows.Forms.CheckBox chkNot;

		/// <summary>
		/// Builds the fixed-value combo on first access over txtValue1's bounds, so each read
		/// through this property returns a control.
		/// </summary>
		protected System.Windows.Forms.ComboBox CmbFixedList
		{
			get
			{
				if (this.cmbFixedList == null)
				{
					this.cmbFixedList = this.CreateCmbFixedList(this.txtValue1);
				}
				return this.cmbFixedList;
			}
		}

		/// <summary>
		/// Backing delegates for the Delete and ChangedFixedList events, maintained by the
		/// add_/remove_ methods below.
		/// </summary>
		private System.EventHandler deleteHandler;
		private System.EventHandler changedFixedListHandler;
		/// <summary>
		/// The row model edited here; it must be set before any handler or UpdateForm runs, as they
		/// dereference it directly.
		/// </summary>
		private FilterItem filterItem;

		public event System.EventHandler Add;

		/// <summary>
		/// Raises Add with the FilterItem, not the control, as sender and null event args.
		/// </summary>
		protected virtual void FilterForm_Add()
		{
			if (this.Add != null)
				this.Add(this.filterItem, null);
		}

		/// <summary>
		/// Subscribes without a lock: the handler is combined with a snapshot of the field, and
		/// CompareExchange is retried until no other thread replaced the field in between, so
		/// concurrent subscriptions are not lost.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public void add_Delete(System.EventHandler handler)
		{
			System.EventHandler expected;
			System.EventHandler current = this.deleteHandler;
			do
			{
				expected = current;
				System.EventHandler combined = (System.EventHandler)System.Delegate.Combine(expected, handler);
				current = System.Threading.Interlocked.CompareExchange(ref this.deleteHandler, combined, expected);
			} while ((object)current != (object)expected);
		}

		/// <summary>
		/// Same retry loop with Delegate.Remove; removing a handler that was never added leaves the
		/// list as it was.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public void remove_Delete(System.EventHandler handler)
		{
			System.EventHandler expected;
			System.EventHandler current = this.deleteHandler;
			do
			{
				expected = current;
				System.EventHandler combined = (System.EventHandler)System.Delegate.Remove(expected, handler);
				current = System.Threading.Interlocked.CompareExchange(ref this.deleteHandler, combined, expected);
			} while ((object)current != (object)expected);
		}

		/// <summary>
		/// Raises Delete with the FilterItem as sender; with no subscribers nothing happens.
		/// </summary>
		protected virtual void FilterForm_Delete()
		{
			if (this.deleteHandler != null)
				this.deleteHandler(this.filterItem, null);
		}

		/// <summary>
		/// Lock-free subscription for ChangedFixedList, same pattern as add_Delete.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public void add_ChangedFixedList(System.EventHandler handler)
		{
			System.EventHandler expected;
			System.EventHandler current = this.changedFixedListHandler;
			do
			{
				expected = current;
				System.EventHandler combined = (System.EventHandler)System.Delegate.Combine(expected, handler);
				current = System.Threading.Interlocked.CompareExchange(ref this.changedFixedListHandler, combined, expected);
			} while ((object)current != (object)expected);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void remove_ChangedFixedList(System.EventHandler handler)
		{
			System.EventHandler expected;
			System.EventHandler current = this.changedFixedListHandler;
			do
			{
				expected = current;
				System.EventHandler combined = (System.EventHandler)System.Delegate.Remove(expected, handler);
				current = System.Threading.Interlocked.CompareExchange(ref this.changedFixedListHandler, combined, expected);
			} while ((object)current != (object)expected);
		}

		/// <summary>
		/// Raised after UpdateForm reloads property and operators, when a fixed-list value is
		/// stored, and on every selected-index change of cmbObjectProperty.
		/// </summary>
		protected virtual void FilterForm_ChangedFixedList()
		{
			if (this.changedFixedListHandler != null)
				this.changedFixedListHandler(this.filterItem, null);
		}

		public FilterForm()
		{
			// Sets Application.CurrentCulture to invariant on each construction; CheckDataType
			// reads the decimal separator from it, so Double input accepts '.'.
			System.Windows.Forms.Application.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
			InitializeComponent();
			// InitializeControl must follow InitializeComponent, since it writes dictionary texts
			// onto the controls created there.
			InitializeControl();
			// Items are displayed through these property names, so the objects loaded into the two
			// combos must expose them.
			cmbObjectType.DisplayMember = "DisplayValue";
			cmbAction.DisplayMember = "Description";
		}

		public FilterItem FilterItem
		{
			get
			{
				return this.filterItem;
			}
			set
			{
				this.filterItem = value;
			}
		}

		public bool EnabledAdd
		{
			get
			{
				return this.btnAdd.Enabled;
			}
			set
			{
				this.btnAdd.Enabled = value;
			}
		}

		public bool EnabledDelete
		{
			get
			{
				return this.btnDelete.Enabled;
			}
			set
			{
				this.btnDelete.Enabled = value;
			}
		}

		/// <summary>
		/// The control whose event triggered the latest UpdateForm; UpdateForm uses it to avoid
		/// reloading that control and the ones before it.
		/// </summary>
		private System.Object changedControl;
		/// <summary>
		/// With bSaveAndValidate false, pushes FilterItem into the controls; with true nothing is
		/// read or written, and every path returns true.
		/// </summary>
		public virtual bool UpdateForm(bool bSaveAndValidate)
		{
			bool result = true;
			if (!bSaveAndValidate)
			{
				// The type list is reloaded only when none of the four selector controls triggered
				// the update, e.g. on first display; a type, property, operator or Not change
				// keeps it.
				if (this.changedControl != (object)this.cmbObjectType && this.changedControl != (object)this.cmbObjectProperty && this.changedControl != (object)this.cmbAction && this.changedControl != (object)this.chkNot)
				{
					MapList();
					ReloadObjectType(FilterItem.ObjectType);
				}
				// Property and operator sources are reloaded after a type or Not change, but not
				// when the property or operator itself changed, which would discard the user's
				// pick.
				if (this.changedControl != (object)this.cmbObjectProperty && this.changedControl != (object)this.cmbAction)
				{
					ReloadObjectProperty(FilterItem.ObjectType);
					ReloadComparisonOperater(FilterItem.ObjectProperty);
					FilterForm_ChangedFixedList();
				}
				FilterItem.DataType = GetDataType();
				// Negation is offered only for String, Integer, Double and Date; otherwise the box
				// is shown unchecked while FilterItem.Not stays unchanged.
				chkNot.Enabled = (FilterItem.DataType.DataType == GeneralFilterDataTypeEnum.String || FilterItem.DataType.DataType == GeneralFilterDataTypeEnum.Integer || FilterItem.DataType.DataType == GeneralFilterDataTypeEnum.Double || FilterItem.DataType.DataType == GeneralFilterDataTypeEnum.Date);
				chkNot.Checked = (chkNot.Enabled ? FilterItem.Not : false);
				if (this.changedControl != (object)this.cmbAction)
				{
					cmbAction.Items.Clear();
					System.Collections.Generic.List<ComparisonOperator> listAction = null;
					GetComparisonOperatorSubList(FilterItem.ObjectProperty, ref listAction);
					// Iterating ComparisonOperator.All instead of listAction keeps the items in
					// All's order, whatever order the allowed subset has.
					foreach (ComparisonOperator comparisonOperator in ComparisonOperator.All)
					{
						if (listAction.Contains(comparisonOperator))
						{
							cmbAction.Items.Add(comparisonOperator);
						}
					}
					// If the previous operator is no longer allowed, e.g. after a property change,
					// the first allowed one is selected and written back to FilterItem.Action.
					if (cmbAction.Items.Contains(FilterItem.Action))
					{
						cmbAction.SelectedItem = FilterItem.Action;
					}
					else
					{
						cmbAction.SelectedIndex = 0;
					}
					FilterItem.Action = cmbAction.SelectedItem as ComparisonOperator;
					cmbAction.Visible = FilterItem.EnableAction;
				}
				// Value1 is looked up by its display text; if absent, the first entry is selected
				// and its text, not a converted value, is stored as Value1. An empty list leaves
				// Value1 untouched.
				if (FilterItem.FixedList == true)
				{
					System.Collections.Generic.List<string> lFixedList = GetFixedList(true);
					CmbFixedList.Items.Clear();
					CmbFixedList.Items.AddRange(lFixedList.ToArray());
					CmbFixedList.SelectedIndex = CmbFixedList.Items.IndexOf(GetTextFromValue(FilterItem.Value1));
					if (CmbFixedList.SelectedIndex == -1 && CmbFixedList.Items.Count > 0)
					{
						CmbFixedList.SelectedIndex = 0;
						FilterItem.Value1 = CmbFixedList.Items[CmbFixedList.SelectedIndex];
					}
				}
				// The fixed-list combo takes Value1's place; while it is shown, both value text
				// boxes and their buttons are hidden.
				bool bVisibleFixedList = false;
				if (CmbFixedList != null)
				{
					bVisibleFixedList = FilterItem.EnableValue1 && FilterItem.FixedList;
				}
				CmbFixedList.Enabled = bVisibleFixedList;
				CmbFixedList.Visible = bVisibleFixedList;
				bool bEnabledTemp = false;
				bEnabledTemp = FilterItem.EnableValue1 && !bVisibleFixedList;
				// A changed text fires Value1_TextChanged, which parses it back into Value1
				// through GetValue with the current DataType.
				txtValue1.Text = GetTextFromValue(FilterItem.Value1);
				// Visibility follows EnableValue1, while editing and the picker button are further
				// gated by EditValues and ButtonValues, so a value can be shown read-only.
				txtValue1.Visible = bEnabledTemp;
				txtValue1.Enabled = bEnabledTemp && FilterItem.EditValues;
				btnValue1.Visible = bEnabledTemp;
				btnValue1.Enabled = bEnabledTemp && FilterItem.ButtonValues;
				txtValue1.BackColor = (txtValue1.Enabled ? System.Drawing.SystemColors.Window : System.Drawing.SystemColors.ButtonFace);
				// Value2 follows the same rules and is also hidden whenever the fixed list is
				// visible.
				bEnabledTemp = FilterItem.EnableValue2 && !bVisibleFixedList;
				txtValue2.Text = GetTextFromValue(FilterItem.Value2);
				txtValue2.Visible = bEnabledTemp;
				txtValue2.Enabled = bEnabledTemp && FilterItem.EditValues;
				btnValue2.Visible = bEnabledTemp;
				btnValue2.Enabled = bEnabledTemp && FilterItem.ButtonValues;
				txtValue2.BackColor = (txtValue2.Enabled ? System.Drawing.SystemColors.Window : System.Drawing.SystemColors.ButtonFace);
			}
			return result;
		}

		/// <summary>
		/// Wired to chkNot.Click; with chkNot as changedControl the type list is kept and
		/// everything after it is rebuilt.
		/// </summary>
		public void OnDataTypeChanged(object sender, System.EventArgs e)
		{
			try
			{
				this.FilterItem.Not = chkNot.Checked;
				this.changedControl = sender;
				this.UpdateForm(false);
			}
			catch (Exception ex)
			{
				ExceptionHandling.Model.Warning.Warning_Manager.MessageBox(ex);
			}
		}

		/// <summary>
		/// Exceptions from Add subscribers are shown in a message box instead of reaching the
		/// message loop.
		/// </summary>
		public void OnAdd(object sender, System.EventArgs e)
		{
			try
			{
				this.FilterForm_Add();
			}
			catch (Exception ex)
			{
				ExceptionHandling.Model.Warning.Warning_Manager.MessageBox(ex);
			}
		}

		public void OnDelete(object sender, System.EventArgs e)
		{
			try
			{
				this.FilterForm_Delete();
			}
			catch (Exception ex)
			{
				ExceptionHandling.Model.Warning.Warning_Manager.MessageBox(ex);
			}
		}

		/// <summary>
		/// Wired to the fixed-list combo's TextChanged and passes its sender on unchanged.
		/// </summary>
		public void OnChangedFixedList(object sender, System.EventArgs e)
		{
			try
			{
				this.FixedList_SelectedIndexChanged(sender, e);
			}
			catch (Exception ex)
			{
				ExceptionHandling.Model.Warning.Warning_Manager.MessageBox(ex);
			}
		}

		/// <summary>
		/// Booleans map to the same two dictionary texts that GetFixedList offers and GetValue
		/// compares against, so booleans round-trip through the fixed list; null gives an empty
		/// string.
		/// </summary>
		protected virtual string GetTextFromValue(object value)
		{
			if (value is System.Boolean)
			{
				if ((System.Boolean)value)
				{
					return DictionaryManager.Instance.GetText(1095500543);
				}
				return DictionaryManager.Instance.GetText(1095500539);
			}
			if (value != null)
			{
				return value.ToString();
			}
			return string.Empty;
		}

		public void FixedList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Acts only for a ComboBox sender whose Tag converts to 0, as the fixed-list
				// combo's does, and only with a selection; Convert.ToInt32 of a null Tag also
				// gives 0.
				if (sender is System.Windows.Forms.ComboBox && System.Convert.ToInt32((sender as System.Windows.Forms.ComboBox).Tag) == 0 && this.CmbFixedList.SelectedIndex != -1)
				{
					// GetValue converts the selected text by DataType; for a Boolean item, true is
					// stored only when the text equals the first dictionary entry.
					FilterItem.Value1 = GetValue(CmbFixedList);
					FilterForm_ChangedFixedList();
				}
			}
			catch (Exception ex)
			{
				ExceptionHandling.Model.Warning.Warning_Manager.MessageBox(ex);
			}
		}

		/// <summary>
		/// Converts a control's text by FilterItem.DataType through the SystemTools helpers, String
		/// reads passing 0 and 80; a ComboBox without a selection, or an unlisted type, gives null.
		/// </summary>
		protected virtual object GetValue(System.Windows.Forms.Control control)
		{
			if (control is System.Windows.Forms.TextBox || (control is System.Windows.Forms.ComboBox && (control as System.Windows.Forms.ComboBox).SelectedIndex != -1))
			{
				switch (FilterItem.DataType.DataType)
				{
					case GeneralFilterDataTypeEnum.String:
						return (SystemTools.GetValue(control, 0, 80));
					case GeneralFilterDataTypeEnum.Integer:
						return (SystemTools.GetValue(control));
					case GeneralFilterDataTypeEnum.Date:
						return (SystemTools.GetValue_STB_DateTime(control));
					case GeneralFilterDataTypeEnum.Double:
						return (SystemTools.GetValue_STB_Double(control));
					case GeneralFilterDataTypeEnum.Boolean:
						// Ordinal comparison with the text used for true; any other text, empty
						// included, yields false.
						return (System.String.Equals(control.Text, DictionaryManager.Instance.GetText(1095500543), System.StringComparison.Ordinal));
					default:
						return null;
				}
			}
			return null;
		}

		/// <summary>
		/// Re-parses on every text change, not only on Leave, so FilterItem stays current even if
		/// focus never leaves the box.
		/// </summary>
		public void Value1_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				Value1_Leave(sender, e);
			}
			catch (Exception ex)
			{
				ExceptionHandling.Model.Warning.Warning_Manager.MessageBox(ex);
			}
		}

		public void Value2_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				Value2_Leave(sender, e);
			}
			catch (Exception ex)
			{
				ExceptionHandling.Model.Warning.Warning_Manager.MessageBox(ex);
			}
		}

		/// <summary>
		/// Always reads txtValue1, whatever the sender; Value1_TextChanged calls it too.
		/// </summary>
		public void Value1_Leave(object sender, System.EventArgs e)
		{
			try
			{
				FilterItem.Value1 = GetValue(txtValue1);
			}
			catch (Exception ex)
			{
				ExceptionHandling.Model.Warning.Warning_Manager.MessageBox(ex);
			}
		}

		public void Value2_Leave(object sender, System.EventArgs e)
		{
			try
			{
				FilterItem.Value2 = GetValue(txtValue2);
			}
			catch (Exception ex)
			{
				ExceptionHandling.Model.Warning.Warning_Manager.MessageBox(ex);
			}
		}

		/// <summary>
		/// Setting KeyChar to '\0' suppresses the key; the text passed is the content before this
		/// key.
		/// </summary>
		public void Value1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			try
			{
				e.KeyChar = CheckDataType(e.KeyChar, this.txtValue1.Text);
			}
			catch (Exception ex)
			{
				ExceptionHandling.Model.Warning.Warning_Manager.MessageBox(ex);
			}
		}

		public void Value2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			try
			{
				e.KeyChar = CheckDataType(e.KeyChar, this.txtValue2.Text);
			}
			catch (Exception ex)
			{
				ExceptionHandling.Model.Warning.Warning_Manager.MessageBox(ex);
			}
		}

		/// <summary>
		/// Integer allows digits and control characters 0 to 31 except 13; Double also allows the
		/// culture's decimal separator once; Boolean blocks every key, backspace included; Date and
		/// other types allow all keys.
		/// </summary>
		private char CheckDataType(char keyChar, string text)
		{
			bool check = true;
			switch (FilterItem.DataType.DataType)
			{
				case GeneralFilterDataTypeEnum.Integer:
					check = ((keyChar >= 0 && keyChar <= 31 && keyChar != 13) || (System.Char.IsDigit(keyChar)));
					break;
				case GeneralFilterDataTypeEnum.Date:
					check = true;
					break;
				case GeneralFilterDataTypeEnum.Double:
					// Example: text "3.1" with key '.' is rejected because the text already holds
					// the separator, while key '5' passes as a digit.
					check = ((keyChar >= 0 && keyChar <= 31 && keyChar != 13) || (System.Char.IsDigit(keyChar) || ((System.Windows.Forms.Application.CurrentCulture.NumberFormat.NumberDecimalSeparator.IndexOf(keyChar) > -1) ? (text.IndexOf(keyChar) < 0) : false)));
					break;
				case GeneralFilterDataTypeEnum.Boolean:
					check = false;
					break;
				default:
					check = true;
					break;
			}
			return (check ? keyChar : '\0');
		}

		/// <summary>
		/// Wired to btnValue1.Click; only Date items open the picker, and any other type ignores
		/// the click.
		/// </summary>
		public void DateTimePicker1_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				switch (FilterItem.DataType.DataType)
				{
					case GeneralFilterDataTypeEnum.Date:
						// When Value1 is null or not a DateTime, the picker starts at today's
						// date. The text written below is re-parsed into Value1 through
						// TextChanged.
						System.DateTime dtTemp = (FilterItem.Value1 is System.DateTime) ? (System.DateTime)FilterItem.Value1 : System.DateTime.Today;
						if (MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK.DatePicker.ShowDatePicker(DictionaryManager.Instance.GetText(1095500502), ref dtTemp))
						{
							FilterItem.Value1 = dtTemp;
							txtValue1.Text = ((System.DateTime)FilterItem.Value1).Date.ToShortDateString();
						}
						break;
					default:
						break;
				}
			}
			catch (Exception ex)
			{
				ExceptionHandling.Model.Warning.Warning_Manager.MessageBox(ex);
			}
		}

		/// <summary>
		/// Same as the first picker for Value2 and txtValue2; when Value2 is not a DateTime, it
		/// starts at today.
		/// </summary>
		public void DateTimePicker2_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				switch (FilterItem.DataType.DataType)
				{
					case GeneralFilterDataTypeEnum.Date:
						System.DateTime dtTemp = (FilterItem.Value2 is System.DateTime) ? (System.DateTime)FilterItem.Value2 : System.DateTime.Today;
						if (MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK.DatePicker.ShowDatePicker(DictionaryManager.Instance.GetText(1095500502), ref dtTemp))
						{
							FilterItem.Value2 = dtTemp;
							txtValue2.Text = ((System.DateTime)FilterItem.Value2).Date.ToShortDateString();
						}
						break;
					default:
						break;
				}
			}
			catch (Exception ex)
			{
				ExceptionHandling.Model.Warning.Warning_Manager.MessageBox(ex);
			}
		}

		/// <summary>
		/// Replaces the texts set in InitializeComponent with dictionary texts.
		/// </summary>
		public void InitializeControl()
		{
			btnValue1.Text = DictionaryManager.Instance.GetText(1095500586);
			btnValue2.Text = DictionaryManager.Instance.GetText(1095500587);
			btnAdd.Text = DictionaryManager.Instance.GetText(1095500584);
			btnDelete.Text = DictionaryManager.Instance.GetText(1095500585);
			chkNot.Text = DictionaryManager.Instance.GetText(1095500588);
		}

		/// <summary>
		/// Hook supplying the operators allowed for a property; the base version assigns a new
		/// empty list, so UpdateForm gets a non-null list.
		/// </summary>
		protected virtual void GetComparisonOperatorSubList(string objectProperty, ref System.Collections.Generic.List<ComparisonOperator> operators)
		{
			operators = new System.Collections.Generic.List<ComparisonOperator>();
		}

		/// <summary>
		/// The base version offers the two boolean texts for Boolean items and an empty list for
		/// every other type.
		/// </summary>
		protected virtual System.Collections.Generic.List<string> GetFixedList(bool useFixedList)
		{
			System.Collections.Generic.List<string> lValueList = new System.Collections.Generic.List<string>();
			if (FilterItem.DataType.DataType == GeneralFilterDataTypeEnum.Boolean)
			{
				lValueList.Add(DictionaryManager.Instance.GetText(1095500543));
				lValueList.Add(DictionaryManager.Instance.GetText(1095500539));
			}
			return lValueList;
		}

		public virtual void SetEnability()
		{
		}

		/// <summary>
		/// Wraps TableResize so layout errors are shown in a message box.
		/// </summary>
		public void OnTable_Resize(object sender)
		{
			try
			{
				this.TableResize();
			}
			catch (Exception ex)
			{
				ExceptionHandling.Model.Warning.Warning_Manager.MessageBox(ex);
			}
		}

		/// <summary>
		/// Setzt die Breite des RowPanels bei Größenveränderung des übergeordneten Panels oder
		/// bei der Initialisierung neu.
		/// </summary>
		public void TableResize()
		{
			// Width is the free space, consumed from the right edge: each visible control is
			// right-aligned at the current Width, which then shrinks by that control's width plus
			// a gap.
			int Width = this.Width;

			if (btnAdd.Visible && btnDelete.Visible)
			{
				this.btnDelete.Left = Width - this.btnDelete.Width;
				this.btnAdd.Left = Width - this.btnDelete.Width - this.btnAdd.Width - 3;
				// Example with Width 789 and both buttons 21 wide: Delete.Left 768, Add.Left
				// 789-21-21-3 = 744, remaining 789-21-21-23 = 724.
				Width = Width - this.btnDelete.Width - this.btnAdd.Width - 23;
			}
			else if (btnDelete.Visible)
			{
				this.btnDelete.Left = Width - this.btnDelete.Width;
				Width = Width - this.btnDelete.Width - 20;
			}
			else if (btnAdd.Visible)
			{
				this.btnAdd.Left = Width - this.btnAdd.Width;
				Width = Width - this.btnAdd.Width - 20;
			}

			if (btnValue2.Visible)
			{
				this.btnValue2.Left = Width - this.btnValue2.Width;
				Width = Width - this.btnValue2.Width - 4;
			}

			if (txtValue2.Visible)
			{
				this.txtValue2.Left = Width - this.txtValue2.Width;
				Width = Width - this.txtValue2.Width - 4;
			}

			if (btnValue1.Visible)
			{
				this.btnValue1.Left = Width - this.btnValue1.Width;
				Width = Width - this.btnValue1.Width - 4;
			}

			if (txtValue1.Visible)
			{
				this.txtValue1.Left = Width - this.txtValue1.Width;
				Width = Width - this.txtValue1.Width - 4;
			}
			if (CmbFixedList != null && CmbFixedList.Visible)
			{
				CmbFixedList.Left = Width - CmbFixedList.Width;
				Width = Width - CmbFixedList.Width - 4;
			}

			if (cmbAction.Visible)
			{
				this.cmbAction.Left = Width - this.cmbAction.Width;
				Width = Width - this.cmbAction.Width - 4;
			}

			// The check box stays at the left edge; only its width and a gap are reserved.
			if (chkNot.Visible)
			{
				Width = Width - this.chkNot.Width - 4;
			}

			if (cmbObjectType.Visible && cmbObjectProperty.Visible)
			{
				// The space beyond both minimum widths is split, with the odd pixel going to the
				// property combo. Example: remaining 301, minimums 100 and 80: extra 117, type
				// 100+58 = 158, property 80+59 = 139.
				Width = Width - this.cmbObjectType.MinimumSize.Width - this.cmbObjectProperty.MinimumSize.Width - 4;
				//dazugewonnene Breite => teile die Breite auf die 2 ComboBoxen
				this.cmbObjectType.Width = this.cmbObjectType.MinimumSize.Width + Width / 2;
				this.cmbObjectProperty.Width = this.cmbObjectProperty.MinimumSize.Width + (Width - (Width / 2)); //damit ungerade Zahlen 100% erreicht werden

				// Left positions are recomputed only when the check box is visible; otherwise the
				// combos keep their current Left.
				if (chkNot.Visible)
				{
					this.cmbObjectType.Left = chkNot.Width + 4;
					this.cmbObjectProperty.Left = cmbObjectType.Left + cmbObjectType.Width + 4;
				}
			}
			else if (cmbObjectType.Visible)
			{
				// A single visible combo takes all the remaining width.
				this.cmbObjectType.Width = Width;
				if (chkNot.Visible)
				{
					this.cmbObjectType.Left = chkNot.Width + 4;
				}
			}
			else if (cmbObjectProperty.Visible)
			{
				this.cmbObjectProperty.Width = Width;
				if (chkNot.Visible)
				{
					this.cmbObjectProperty.Left = chkNot.Width + 4;
				}
			}
		}

		/// <summary>
		/// Creates the drop-down as a child of this control at the template's bounds; Tag 0 is what
		/// FixedList_SelectedIndexChanged tests for, and both TextChanged and Leave store the
		/// selection into Value1.
		/// </summary>
		private System.Windows.Forms.ComboBox CreateCmbFixedList(System.Windows.Forms.TextBox template)
		{
			System.Windows.Forms.ComboBox CmbFixedList = new System.Windows.Forms.ComboBox
			{
				Parent = this,
				Tag = 0,
				DropDownStyle = ComboBoxStyle.DropDownList
			};
			CmbFixedList.TextChanged += new System.EventHandler(this.OnChangedFixedList);
			CmbFixedList.Leave += new System.EventHandler(this.FixedList_SelectedIndexChanged);
			CmbFixedList.SetBounds(template.Left, template.Top, template.Width, template.Height);
			return CmbFixedList;
		}

		/// <summary>
		/// SelectionChangeCommitted fires only for user picks, not for the SelectedIndex changes
		/// UpdateForm makes, so refilling lists here does not re-enter this handler.
		/// </summary>
		protected virtual void ObjectType_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			try
			{
				FilterItem.ObjectType = GetDomainObjectType();
				this.changedControl = sender;
				UpdateForm(false);
			}
			catch (Exception ex)
			{
				ExceptionHandling.Model.Warning.Warning_Manager.MessageBox(ex);
			}
		}

		/// <summary>
		/// UpdateForm can change which value controls are visible, so the layout is redone
		/// afterwards.
		/// </summary>
		protected virtual void ObjectProperty_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			try
			{
				FilterItem.ObjectProperty = GetDataEnityProperty();
				this.changedControl = sender;
				UpdateForm(false);
				TableResize();
			}
			catch (Exception ex)
			{
				ExceptionHandling.Model.Warning.Warning_Manager.MessageBox(ex);
			}
		}

		/// <summary>
		/// Relayout follows, as the refresh can change value control visibility.
		/// </summary>
		protected virtual void Action_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			try
			{
				FilterItem.Action = cmbAction.SelectedItem as ComparisonOperator;
				this.changedControl = sender;
				UpdateForm(false);
				TableResize();
			}
			catch (Exception ex)
			{
				ExceptionHandling.Model.Warning.Warning_Manager.MessageBox(ex);
			}
		}

		/// <summary>
		/// Wired to cmbObjectProperty.SelectedIndexChanged, so ChangedFixedList is raised on every
		/// property index change, programmatic ones included.
		/// </summary>
		private void txtValue2_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				this.FilterForm_ChangedFixedList();
			}
			catch (Exception ex)
			{
				ExceptionHandling.Model.Warning.Warning_Manager.MessageBox(ex);
			}
		}

		/// <summary>
		/// Disposes the components container; child controls are disposed by the base
		/// Control.Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the fixed controls and wires their events; the fixed-list combo is made on
		/// demand through CmbFixedList instead.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtValue1 = new System.Windows.Forms.TextBox();
			this.btnValue1 = new System.Windows.Forms.Button();
			this.txtValue2 = new System.Windows.Forms.TextBox();
			this.btnValue2 = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.chkNot = new System.Windows.Forms.CheckBox();
			this.cmbObjectType = new System.Windows.Forms.ComboBox();
			this.cmbObjectProperty = new System.Windows.Forms.ComboBox();
			this.cmbAction = new System.Windows.Forms.ComboBox();

			this.SuspendLayout();

			this.txtValue1.Location = new System.Drawing.Point(447, 8);
			this.txtValue1.Name = "txtValue1";
			this.txtValue1.Size = new System.Drawing.Size(111, 20);
			this.txtValue1.TabIndex = 4;
			this.txtValue1.TextChanged += new System.EventHandler(this.Value1_TextChanged);
			this.txtValue1.Leave += new System.EventHandler(this.Value1_Leave);
			this.txtValue1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Value1_KeyPress);

			this.btnValue1.Location = new System.Drawing.Point(562, 8);
			this.btnValue1.Name = "btnValue1";
			this.btnValue1.Size = new System.Drawing.Size(21, 21);
			this.btnValue1.TabIndex = 5;
			this.btnValue1.Text = "...";
			this.btnValue1.Click += new System.EventHandler(this.DateTimePicker1_ValueChanged);

			this.txtValue2.Location = new System.Drawing.Point(587, 8);
			this.txtValue2.Name = "txtValue2";
			this.txtValue2.Size = new System.Drawing.Size(111, 20);
			this.txtValue2.TabIndex = 6;
			this.txtValue2.TextChanged += new System.EventHandler(this.Value2_TextChanged);
			this.txtValue2.Leave += new System.EventHandler(this.Value2_Leave);
			this.txtValue2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Value2_KeyPress);

			this.btnValue2.Location = new System.Drawing.Point(702, 8);
			this.btnValue2.Name = "btnValue2";
			this.btnValue2.Size = new System.Drawing.Size(21, 21);
			this.btnValue2.TabIndex = 7;
			this.btnValue2.Text = "...";
			this.btnValue2.Click += new System.EventHandler(this.DateTimePicker2_ValueChanged);

			this.btnAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.00f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.btnAdd.ForeColor = System.Drawing.Color.Black;
			this.btnAdd.Location = new System.Drawing.Point(743, 8);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(21, 21);
			this.btnAdd.TabIndex = 8;
			this.btnAdd.Text = "+";
			this.btnAdd.Click += new System.EventHandler(this.OnAdd);

			this.btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.00f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.btnDelete.ForeColor = System.Drawing.Color.Black;
			this.btnDelete.Location = new System.Drawing.Point(768, 8);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(21, 21);
			this.btnDelete.TabIndex = 9;
			this.btnDelete.Text = "-";
			this.btnDelete.Click += new System.EventHandler(this.OnDelete);

			this.chkNot.Location = new System.Drawing.Point(7, 12);
			this.chkNot.Name = "chkNot";
			this.chkNot.Size = new System.Drawing.Size(46, 17);
			this.chkNot.TabIndex = 0;
			this.chkNot.Text = "Nicht";
			this.chkNot.Click += new System.EventHandler(this.OnDataTypeChanged);

			this.cmbObjectType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbObjectType.FormattingEnabled = true;
			this.cmbObjectType.Location = new System.Drawing.Point(50, 8);
			this.cmbObjectType.Name = "cmbObjectType";
			this.cmbObjectType.Size = new System.Drawing.Size(158, 21);
			this.cmbObjectType.TabIndex = 1;
			this.cmbObjectType.SelectionChangeCommitted += new System.EventHandler(this.ObjectType_SelectionChangeCommitted);

			this.cmbObjectProperty.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbObjectProperty.FormattingEnabled = true;
			this.cmbObjectProperty.Location = new System.Drawing.Point(212, 8);
			this.cmbObjectProperty.Name = "cmbObjectProperty";
			this.cmbObjectProperty.Size = new System.Drawing.Size(131, 21);
			this.cmbObjectProperty.TabIndex = 2;
			this.cmbObjectProperty.SelectionChangeCommitted += new System.EventHandler(this.ObjectProperty_SelectionChangeCommitted);
			this.cmbObjectProperty.SelectedIndexChanged += new System.EventHandler(this.txtValue2_TextChanged);

			this.cmbAction.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbAction.FormattingEnabled = true;
			this.cmbAction.Location = new System.Drawing.Point(347, 8);
			this.cmbAction.Name = "cmbAction";
			this.cmbAction.Size = new System.Drawing.Size(96, 21);
			this.cmbAction.TabIndex = 3;
			this.cmbAction.SelectionChangeCommitted += new System.EventHandler(this.Action_SelectionChangeCommitted);

			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cmbObjectType);
			this.Controls.Add(this.cmbObjectProperty);
			this.Controls.Add(this.cmbAction);
			this.Controls.Add(this.txtValue1);
			this.Controls.Add(this.btnValue1);
			this.Controls.Add(this.txtValue2);
			this.Controls.Add(this.btnValue2);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.chkNot);

			this.Name = "Filter";
			this.Size = new System.Drawing.Size(789, 32);

			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
