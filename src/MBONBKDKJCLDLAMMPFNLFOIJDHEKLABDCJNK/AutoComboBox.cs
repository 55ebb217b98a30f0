/*
 * A ComboBox that moves selection off a separator entry, can keep its text after handling message
 * 5, and ties IsActive to visibility set through its own Visible property; code holding it as a
 * plain ComboBox bypasses that link.
 */
using System;
using System.Windows.Forms;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	public class AutoComboBox : ComboBox
	{
		private bool isActive;

		private bool resetSelectionOnResize;

		private int separatorIndex;

		public bool IsActive
		{
			get
			{
				return isActive;
			}
			set
			{
				isActive = value;
			}
		}

		public new bool Visible
		{
			get
			{
				return base.Visible;
			}
			set
			{
				IsActive = value;
				base.Visible = value;
			}
		}

		public bool ResetSelectionOnResize
		{
			get
			{
				return resetSelectionOnResize;
			}
			set
			{
				resetSelectionOnResize = value;
			}
		}

		public int SeparatorIndex
		{
			get
			{
				return separatorIndex;
			}
			set
			{
				separatorIndex = value;
			}
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			// A SeparatorIndex of -1, the constructor's default, turns this off; with
			// SeparatorIndex 3, choosing item 3 sets SelectedIndex to 2, which raises this handler
			// again before base runs.
			if (SeparatorIndex > -1 && SelectedIndex == SeparatorIndex)
			{
				SelectedIndex = SeparatorIndex - 1;
			}
			base.OnSelectedIndexChanged(e);
		}

		protected override void WndProc(ref Message m)
		{
			if (m.Msg == 5 && resetSelectionOnResize)
			{
				// The text is saved before base handling, then the selection highlight is cleared
				// and the saved text put back.
				string text = Text;
				base.WndProc(ref m);
				SelectionLength = 0;
				Text = text;
			}
			else
			{
				base.WndProc(ref m);
			}
		}

		public new bool Multiline
		{
			get
			{
				return false;
			}
			set
			{
			}
		}

		public AutoComboBox()
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			separatorIndex = -1;
		}
	}
}
