using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CustomControls
{
	/// <summary>
	/// Handles the messages of the combo box. This class cannot be inherited.
	///</summary>
	public sealed class ImageComboBoxEditWindow : NativeWindow
	{
		private Graphics graphics;
		private Image currentIcon;
		private int iconMargin;
		private int selectedIndex = -1;
		private Win32.NativeMethods.ComboBoxInfo comboBoxInfo;
		private ImageComboBox owner;

		/// <summary>
		/// Gets the currently selected icon.
		///</summary>
		[EditorBrowsable(EditorBrowsableState.Always)]
		public Image CurrentIcon
		{
			get => currentIcon;
			set => currentIcon = value;
		}

		/// <summary>
		/// Initializes the native window to encapsulate the specified ImageComboBox.
		/// </summary>
		/// <param name="comboBox">The ImageComboBox to reference in the native window.</param>
		public void AssignComboBox(ImageComboBox comboBox)
		{
			owner = comboBox;
			// cbSize must be set before GetComboBoxInfo fills in the rest of the structure.
			comboBoxInfo.cbSize = Marshal.SizeOf(comboBoxInfo);
			Win32.NativeMethods.GetComboBoxInfo(owner.Handle, ref comboBoxInfo);
			// Any previously assigned edit window is released before subclassing the edit child of
			// the new owner, because a NativeWindow can hold only one handle.
			if (!Handle.Equals(IntPtr.Zero))
			{
				ReleaseHandle();
			}

			AssignHandle(comboBoxInfo.hwndItem);
		}

		/// <summary>
		/// Retrieves icon based on the currently selected item.
		/// </summary>
		public void UpdateIcon()
		{
			//1. Make sure we have an ImageList.
			if (owner == null || owner.ImageList == null)
			{
				return;
			}

			//2. Make sure we have current selection.
			selectedIndex = owner.SelectedIndex;
			// When nothing is selected, the previous icon and margin are kept unchanged.
			if (selectedIndex > -1)
			{
				//3. If current selected item has an image.
				var imageIndex = owner.Items[selectedIndex].ImageIndex;
				if (imageIndex != -1)
				{
					// The icon is scaled to a square of the item height, for example 16×16 when
					// ItemHeight is 16.
					CurrentIcon = new Bitmap(owner.ImageList.Images[imageIndex], owner.ItemHeight, owner.ItemHeight);
					if (owner.RightToLeft == RightToLeft.Yes)
					{
						// The icon is mirrored so that it matches right-to-left layout.
						CurrentIcon.RotateFlip(RotateFlipType.RotateNoneFlipX);
					}

					// The text is moved 2 pixels past the icon, so a 16-pixel icon gives an
					// 18-pixel margin.
					iconMargin = CurrentIcon.Width + 2;
				}
				else
				{
					//4. Current selected item doesn't have image.
					CurrentIcon = null;
					iconMargin = 0;
				}
			}
		}

		/// <summary>
		/// Sets the margins of the text client area.
		/// </summary>
		public void UpdateMargins()
		{
			var leftMargin = 0;
			var rightMargin = 0;
			if (owner == null)
			{
				return;
			}

			//1. Set the left and right margins of the edit control (EM_SETMARGINS).
			//wParam EC_LEFTMARGIN sets the left margin, EC_RIGHTMARGIN sets the right margin.
			//lParam holds the left margin in the low word and the right margin in the high word.
			if (owner.RightToLeft == RightToLeft.Yes)
			{
				rightMargin = iconMargin;
				// The right margin goes in the high word of lParam, so 18 becomes 18 × 65536. The
				// left margin is then reset to 0 separately.
				Win32.NativeMethods.SendMessage(Handle, 0x00D3, (IntPtr) 2, (IntPtr) (rightMargin * 65536));
				Win32.NativeMethods.SendMessage(Handle, 0x00D3, (IntPtr) 1, (IntPtr) leftMargin);
				return;
			}

			// With RightToLeft set to Inherit, neither branch runs, so the margins are left as
			// they were.
			if (owner.RightToLeft == RightToLeft.No)
			{
				leftMargin = iconMargin;
				Win32.NativeMethods.SendMessage(Handle, 0x00D3, (IntPtr) 1, (IntPtr) iconMargin);
				Win32.NativeMethods.SendMessage(Handle, 0x00D3, (IntPtr) 2, (IntPtr) (rightMargin * 65536));
			}
		}

		/// <summary>
		/// Draws the custom icon.
		/// </summary>
		public void DrawIcon()
		{
			//1. We must have an icon to draw.
			if (CurrentIcon != null)
			{
				// A fresh Graphics object is created on each draw because the edit window can
				// repaint at any time, and it is disposed before the method returns.
				graphics = Graphics.FromHwnd(Handle);
				var parentIsRightToLeft = false;

				//2. We are a child of a control that is set to RTL.
				if (owner.RightToLeft == RightToLeft.Inherit && owner.Parent.RightToLeft == RightToLeft.Yes)
				{
					parentIsRightToLeft = true;
				}

				if (owner.RightToLeft == RightToLeft.Yes | parentIsRightToLeft)
				{
					// In right-to-left layout the icon is aligned to the right edge of the visible
					// edit area.
					graphics.DrawImage(CurrentIcon, graphics.VisibleClipBounds.Width - CurrentIcon.Width, 0);
				}
				else if (owner.RightToLeft == RightToLeft.No | parentIsRightToLeft)
				{
					graphics.DrawImage(CurrentIcon, 0, 0);
				}

				graphics.Flush();
				graphics.Dispose();
			}
		}

		/// <summary>
		/// Processes custom measuring and drawing.
		/// </summary>
		/// <param name="message">A Windows message object.</param>
		[SuppressMessage("Microsoft.Reliability", "CA2001:AvoidCallingProblematicMethods", MessageId = "System.Windows.Forms.NativeWindow.WndProc")]
		protected override void WndProc(ref Message message)
		{
			// The edit control repaints its text on input and text queries without a WM_PAINT, so
			// the icon is redrawn after each of these messages to stay visible.
			switch (message.Msg)
			{
				case 0x000F: //WM_PAINT
					base.WndProc(ref message);
					DrawIcon();
					break;
				case 0x0201: //WM_LBUTTONDOWN
					base.WndProc(ref message);
					DrawIcon();
					break;
				case 0x0100: //WM_KEYDOWN
					base.WndProc(ref message);
					DrawIcon();
					break;
				case 0x0101: //WM_KEYUP
					base.WndProc(ref message);
					DrawIcon();
					break;
				case 0x0102: //WM_CHAR
					base.WndProc(ref message);
					DrawIcon();
					break;
				case 0x000E: //WM_GETTEXTLENGTH
					base.WndProc(ref message);
					DrawIcon();
					break;
				case 0x000D: //WM_GETTEXT
					base.WndProc(ref message);
					DrawIcon();
					break;
				default:
					base.WndProc(ref message);
					break;
			}
		}
	}
}
