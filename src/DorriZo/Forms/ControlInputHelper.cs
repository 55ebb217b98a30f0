/*
 * Reads typed values out of WinForms controls by parsing their text through TextConverter,
 * checking ranges, lengths or regular-expression patterns, or reading check and selection state.
 * When a read fails, the offending control is brought into view by selecting its enclosing tab
 * page (WinForms or DevExpress) and focusing it, and the exception is rethrown so the caller can
 * abort. Most getters come in pairs: one returns the value, and a ref overload stores it into the
 * caller's variable and reports whether it differs from what was there before.
 */
using System;

namespace DorriZo.Forms
{
	public static class ControlInputHelper
	{
		/// <summary>
		/// Walks up the Parent chain and selects the first tab page whose own parent is a matching
		/// tab control, then stops, so with nested tabs only the innermost enclosing page is
		/// selected. A TabPage not hosted in a TabControl is skipped and the walk continues upward.
		/// </summary>
		public static void SelectParentTab(System.Windows.Forms.Control control)
		{
			for (System.Windows.Forms.Control parent = control.Parent; parent != null; parent = parent.Parent)
			{
				if (parent is System.Windows.Forms.TabPage)
				{
					System.Windows.Forms.TabPage tabPage = (System.Windows.Forms.TabPage)parent;
					if (tabPage.Parent is System.Windows.Forms.TabControl)
					{
						((System.Windows.Forms.TabControl)tabPage.Parent).SelectedTab = tabPage;
						return;
					}
				}
				if (parent is DevExpress.XtraTab.XtraTabPage)
				{
					DevExpress.XtraTab.XtraTabPage xtraTabPage = (DevExpress.XtraTab.XtraTabPage)parent;
					if (xtraTabPage.Parent is DevExpress.XtraTab.XtraTabControl)
					{
						((DevExpress.XtraTab.XtraTabControl)xtraTabPage.Parent).SelectedTabPage = xtraTabPage;
						return;
					}
				}
			}
		}
		/// <summary>
		/// If parsing throws, the assignment to value never happens and the caller's variable keeps
		/// its old content. Example: value 2.5 and text "3" set value to 3 and return true.
		/// </summary>
		public static bool GetDouble(System.Windows.Forms.Control control, ref double value)
		{
			double num = value;
			value = ControlInputHelper.GetDouble(control);
			return num != value;
		}
		public static double GetDouble(System.Windows.Forms.Control control)
		{
			double result;
			try
			{
				result = TextConverter.ToDouble(control.Text);
			}
			catch (System.Exception ex)
			{
				// The tab is selected before Focus so that a control sitting on a hidden tab page
				// is visible when it is asked to take focus.
				ControlInputHelper.SelectParentTab(control);
				control.Focus();
				throw ex;
			}
			return result;
		}
		public static bool GetInt(System.Windows.Forms.Control control, ref int value)
		{
			int num = value;
			value = ControlInputHelper.GetInt(control);
			return num != value;
		}
		public static int GetInt(System.Windows.Forms.Control control)
		{
			int result;
			try
			{
				result = TextConverter.ToInt(control.Text);
			}
			catch (System.Exception ex)
			{
				ControlInputHelper.SelectParentTab(control);
				control.Focus();
				throw ex;
			}
			return result;
		}
		public static bool GetIntInRange(System.Windows.Forms.Control control, int minimum, int maximum, ref int value)
		{
			int num = value;
			value = ControlInputHelper.GetIntInRange(control, minimum, maximum);
			return num != value;
		}
		public static int GetIntInRange(System.Windows.Forms.Control control, int minimum, int maximum)
		{
			int result;
			try
			{
				int num = TextConverter.ToInt(control.Text);
				// Both bounds are inclusive; with minimum 1 and maximum 10, the values 1 and 10
				// pass while 0 and 11 throw. The exception is raised inside the try, so the catch
				// below also selects the tab and focuses the control.
				if (num < minimum || num > maximum)
				{
					throw new Melvemex.Shared.General.Exceptions.EStabiException(1095500519, new object[]
					{
						minimum,
						maximum
					});
				}
				result = num;
			}
			catch (System.Exception ex)
			{
				ControlInputHelper.SelectParentTab(control);
				control.Focus();
				throw ex;
			}
			return result;
		}
		public static bool GetDoubleInRange(System.Windows.Forms.Control control, double minimum, double maximum, ref double value)
		{
			double num = value;
			value = ControlInputHelper.GetDoubleInRange(control, minimum, maximum);
			return num != value;
		}
		public static double GetDoubleInRange(System.Windows.Forms.Control control, double minimum, double maximum)
		{
			double result;
			try
			{
				double num = TextConverter.ToDouble(control.Text);
				if (num < minimum || num > maximum)
				{
					throw new Melvemex.Shared.General.Exceptions.EStabiException(1095500520, new object[]
					{
						minimum,
						maximum
					});
				}
				result = num;
			}
			catch (System.Exception ex)
			{
				ControlInputHelper.SelectParentTab(control);
				control.Focus();
				throw ex;
			}
			return result;
		}
		public static bool GetString(System.Windows.Forms.Control control, int minimumLength, int maximumLength, ref string value)
		{
			string text = value;
			value = ControlInputHelper.GetString(control, minimumLength, maximumLength);
			return text != value;
		}
		public static string GetString(System.Windows.Forms.Control control, int minimumLength, int maximumLength)
		{
			string result;
			try
			{
				string text = control.Text;
				// The text is returned unchanged, and only if CheckLength does not throw.
				TextConverter.CheckLength(text, minimumLength, maximumLength);
				result = text;
			}
			catch (System.Exception ex)
			{
				ControlInputHelper.SelectParentTab(control);
				control.Focus();
				throw ex;
			}
			return result;
		}
		public static bool GetDateTime(System.Windows.Forms.Control control, ref System.DateTime value)
		{
			System.DateTime dateTime = value;
			value = ControlInputHelper.GetDateTime(control);
			return dateTime != value;
		}
		public static System.DateTime GetDateTime(System.Windows.Forms.Control control)
		{
			System.DateTime result;
			try
			{
				result = TextConverter.ToDateTime(control.Text);
			}
			catch (System.Exception ex)
			{
				ControlInputHelper.SelectParentTab(control);
				control.Focus();
				throw ex;
			}
			return result;
		}
		public static bool GetBool(System.Windows.Forms.CheckBox checkBox, ref bool value)
		{
			bool flag = value;
			value = ControlInputHelper.GetBool(checkBox);
			return flag != value;
		}
		/// <summary>
		/// Reading Checked cannot fail, so there is no tab selection or focus handling here.
		/// </summary>
		public static bool GetBool(System.Windows.Forms.CheckBox checkBox)
		{
			return checkBox.Checked;
		}
		public static bool GetSelectedIndex(System.Windows.Forms.ListControl listControl, bool required, ref int value)
		{
			int num = value;
			value = ControlInputHelper.GetSelectedIndex(listControl, required);
			return num != value;
		}
		public static int GetSelectedIndex(System.Windows.Forms.ListControl listControl, bool required)
		{
			int selectedIndex = listControl.SelectedIndex;
			// SelectedIndex is -1 when nothing is selected; when required is false, -1 is returned
			// to the caller as is.
			if (required && selectedIndex < 0)
			{
				ControlInputHelper.SelectParentTab(listControl);
				listControl.Focus();
				throw new Melvemex.Shared.General.Exceptions.EStabiException(1095500534);
			}
			return selectedIndex;
		}
		public static bool IsValidName(string text)
		{
			// The pattern comes from the string resources and is matched culture-invariantly
			// against the whole input as given, without trimming.
			string pattern = StringResources.Decoder.Get(173784);
			return System.Text.RegularExpressions.Regex.IsMatch(text, pattern, System.Text.RegularExpressions.RegexOptions.CultureInvariant);
		}
		public static string GetValidName(System.Windows.Forms.Control control)
		{
			if (ControlInputHelper.IsValidName(control.Text))
			{
				// The raw text is returned only after the pattern check succeeds; on failure the
				// control is revealed and focused as in the parsing getters.
				return control.Text;
			}
			ControlInputHelper.SelectParentTab(control);
			control.Focus();
			throw new Melvemex.Shared.General.Exceptions.EStabiException(1095500533);
		}
		public static bool IsValidValue(string text)
		{
			// Null is mapped to the empty string so the regular expression always receives a
			// non-null input; whether empty text is accepted depends on the pattern.
			if (string.IsNullOrEmpty(text))
			{
				text = string.Empty;
			}
			return new System.Text.RegularExpressions.Regex(StringResources.Decoder.Get(173948)).IsMatch(text);
		}
		public static string GetValidValue(System.Windows.Forms.Control control)
		{
			if (ControlInputHelper.IsValidValue(control.Text))
			{
				return control.Text;
			}
			ControlInputHelper.SelectParentTab(control);
			control.Focus();
			throw new Melvemex.Shared.General.Exceptions.EStabiException(1095500532);
		}
	}
}
