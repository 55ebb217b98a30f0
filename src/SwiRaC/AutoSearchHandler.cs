/*
 * Drives type-to-search in a DevExpress popup editor. HandleKeyDown ignores control and function
 * keys. Arrow and page keys clear the typed prefix and go to the subclass's abstract Move methods.
 * Other keys become a character for the abstract Search. searchText and lastKeyTime carry the
 * prefix and the time of the previous key between calls.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace SwiRaC
{
	public abstract class AutoSearchHandler
	{
		protected DateTime lastKeyTime;

		protected string searchText;

		protected PopupBaseAutoSearchEdit editor;

		protected abstract void Search(string text, bool option);

		protected abstract void MovePrevious();

		protected abstract void MoveNext();

		protected abstract void MovePageUp();

		protected abstract void MovePageDown();

		public AutoSearchHandler(PopupBaseAutoSearchEdit editor)
		{
			this.lastKeyTime = DateTime.Now;
			this.searchText = string.Empty;
			this.editor = editor;
		}

		protected void AppendSearchText(string text)
		{
			// A pause of more than 250 ms since the last key starts a new prefix instead of
			// extending the current one.
			if ((DateTime.Now - this.lastKeyTime).TotalMilliseconds > 250)
			{
				this.ResetSearchText();
			}
			this.searchText += text;
		}

		protected void ResetSearchText()
		{
			this.searchText = string.Empty;
		}

		protected string KeyToString(int keyValue, bool shift)
		{
			if (keyValue >= (int)Keys.NumPad0 && keyValue <= (int)Keys.NumPad9)
			{
				// NumPad5 (101) minus 48 gives D5 (53), which casts to '5'.
				keyValue -= (int)Keys.NumPad0 - (int)Keys.D0;
			}
			string text = ((char)keyValue).ToString();
			if (!shift)
			{
				// Letter key codes match upper-case characters, so Keys.A (65) becomes "a" unless
				// Shift is held.
				text = text.ToLower();
			}
			return text;
		}

		protected void SelectRemainder()
		{
			int num = this.searchText.Length;
			// For prefix "ab" in "abcde", this selects from index 2 for 3 characters.
			if (num < this.editor.Text.Length)
			{
				this.editor.Select(num, this.editor.Text.Length - num);
			}
		}

		public void HandleKeyDown(KeyEventArgs e, bool option)
		{
			if (!e.Control && !e.Alt)
			{
				// KeyData includes modifiers, so Shift plus a letter reaches the default branch,
				// while Shift alone matches ShiftKey | Shift and is ignored.
				switch (e.KeyData)
				{
				case Keys.Back:
				case Keys.Tab:
				case Keys.Return:
				case Keys.Capital:
				case Keys.Escape:
				case Keys.End:
				case Keys.Home:
				case Keys.Snapshot:
				case Keys.Insert:
				case Keys.Delete:
				case Keys.F1:
				case Keys.F2:
				case Keys.F3:
				case Keys.F4:
				case Keys.F5:
				case Keys.F6:
				case Keys.F7:
				case Keys.F8:
				case Keys.F9:
				case Keys.F10:
				case Keys.F11:
				case Keys.F12:
				case Keys.F13:
				case Keys.F14:
				case Keys.F15:
				case Keys.F16:
				case Keys.F17:
				case Keys.F18:
				case Keys.F19:
				case Keys.F20:
				case Keys.F21:
				case Keys.F22:
				case Keys.F23:
				case Keys.F24:
				case Keys.NumLock:
				case Keys.Scroll:
				case Keys.ShiftKey | Keys.Shift:
					break;
				case Keys.Down:
					this.ResetSearchText();
					this.MoveNext();
					this.editor.SelectAll();
					return;
				case Keys.Up:
					this.ResetSearchText();
					this.MovePrevious();
					this.editor.SelectAll();
					return;
				case Keys.Next:
					this.ResetSearchText();
					this.MovePageDown();
					this.editor.SelectAll();
					return;
				case Keys.Prior:
					this.ResetSearchText();
					this.MovePageUp();
					this.editor.SelectAll();
					return;
				default:
					this.Search(this.KeyToString(e.KeyValue, e.Shift), option);
					if (this.editor.Properties.TextEditStyle == TextEditStyles.Standard)
					{
						this.SelectRemainder();
					}
					// Set after Search, so any elapsed-time check made during Search still
					// measures from the previous key.
					this.lastKeyTime = DateTime.Now;
					break;
				}
			}
		}
	}
}
