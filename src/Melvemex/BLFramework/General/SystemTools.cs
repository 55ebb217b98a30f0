using System;
using System.Globalization;
using System.Windows.Forms;

namespace Melvemex.BLFramework.General
{
	/// <summary>
	/// Reads typed values from the text of edit controls.
	/// </summary>
	public static class SystemTools
	{
		/// <summary>
		/// The text, cut to at most maxLength characters; null when shorter than minLength.
		/// </summary>
		public static string GetValue(Control control, int minLength, int maxLength)
		{
			string text = control.Text ?? string.Empty;
			if (text.Length < minLength)
			{
				return null;
			}
			return text.Length > maxLength ? text.Substring(0, maxLength) : text;
		}

		/// <summary>
		/// The text as a whole number; 0 when it is none.
		/// </summary>
		public static int GetValue(Control control)
		{
			int.TryParse(control.Text, NumberStyles.Integer, Application.CurrentCulture, out int value);
			return value;
		}

		/// <summary>
		/// The text as a date; today when it is none.
		/// </summary>
		public static DateTime GetValue_STB_DateTime(Control control)
		{
			return DateTime.TryParse(control.Text, Application.CurrentCulture, DateTimeStyles.None, out DateTime value) ? value : DateTime.Today;
		}

		/// <summary>
		/// The text as a number; 0 when it is none.
		/// </summary>
		public static double GetValue_STB_Double(Control control)
		{
			double.TryParse(control.Text, NumberStyles.Float, Application.CurrentCulture, out double value);
			return value;
		}
	}
}
