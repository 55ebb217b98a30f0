/*
 * Static helpers that each write one value into a WinForms control, either its Checked state or
 * its Text; numbers and dates become text through ToString, so they follow the current culture's
 * formatting.
 */
using System;
using System.Windows.Forms;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	public static class ControlValueSetter
	{
		public static void SetChecked(CheckBox checkBox, bool value)
		{
			checkBox.Checked = value;
		}

		public static void SetIntText(Control control, int value)
		{
			control.Text = value.ToString();
		}

		public static void SetDoubleText(Control control, double value)
		{
			control.Text = value.ToString();
		}

		public static void SetStringText(Control control, string value)
		{
			control.Text = value;
		}

		public static void SetDateTimeText(Control control, DateTime value)
		{
			control.Text = value.ToString();
		}
	}
}
