using System;
using System.Windows.Forms;

namespace Melvemex.BLFramework.General
{
	public static class ModMain
	{
		/// <summary>
		/// Lets the user pick a date in a small dialog with the given title, starting at the given
		/// date; true and the picked date when the user confirms.
		/// </summary>
		public static bool TryParseDate(string title, ref DateTime date)
		{
			using (var form = new Form { Text = title, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, AutoSize = true })
			{
				var calendar = new MonthCalendar { MaxSelectionCount = 1, SelectionStart = date };
				var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Top = calendar.Bottom + 6 };
				form.Controls.Add(calendar);
				form.Controls.Add(ok);
				form.AcceptButton = ok;
				if (form.ShowDialog() != DialogResult.OK)
				{
					return false;
				}
				date = calendar.SelectionStart;
				return true;
			}
		}
	}
}
