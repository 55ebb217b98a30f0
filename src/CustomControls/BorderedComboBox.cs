using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace CustomControls
{
	/// <summary>
	/// Inherits from the ComboBox class. Provides a custom-drawn combobox with border.
	/// </summary>
	[ToolboxBitmap(typeof(ComboBox))]
	public class BorderedComboBox : ComboBox
	{
		/// <summary>
		/// Fallback width used only if the static constructor does not replace it; the live value
		/// is the native button width plus 2 pixels.
		/// </summary>
		private static int buttonWidth = 17;
		private Color focusedColor;
		private Color nonFocusedColor;


		static BorderedComboBox()
		{
			// Measured once per process from a temporary combo box, so every instance shares the
			// width taken from the system metrics at startup.
			buttonWidth = ComboBoxMetrics.GetButtonWidth() + 2;
		}

		/// <summary>
		/// Creates instance of BorderedComboBox.
		/// </summary>
		public BorderedComboBox()
		{
			//1. Make sure DoubleBuffered is enabled.
			focusedColor = SystemColors.WindowText;
			nonFocusedColor = SystemColors.ControlDark;
			// Double buffering keeps the repeated invalidations on focus, resize and selection
			// changes from flickering.
			SetStyle(ControlStyles.DoubleBuffer, true);
		}

		/// <summary>
		/// Defines the border color of the control when it has focus.
		/// </summary>
		public Color FocusedColor
		{
			get => focusedColor;
			set => focusedColor = value;
		}

		/// <summary>
		/// Defines the border color of the control when it doesn't have the focus.
		/// </summary>
		public Color NonFocusedColor
		{
			get => nonFocusedColor;
			set => nonFocusedColor = value;
		}

		/// <summary>
		/// Raises the SelectedValueChanged event.
		/// </summary>
		/// <param name="e">An EventArgs containing event data.</param>
		protected override void OnSelectedValueChanged(EventArgs e)
		{
			base.OnSelectedValueChanged(e);
			Invalidate();
		}

		/// <summary>
		/// Sends the specified message to a window's window procedure.
		/// </summary>
		/// <param name="message">The Windows Message to process.</param>
		protected override void WndProc(ref Message message)
		{
			try
			{
				//2. A simple combobox is painted by the base class.
				if (DropDownStyle == ComboBoxStyle.Simple)
				{
					base.WndProc(ref message);
					return;
				}

				var hdc = IntPtr.Zero;
				Graphics graphics = null;

				switch ((uint) message.Msg)
				{
					// The base class paints first, then the custom frame is drawn over its output
					// in window coordinates, so the order must stay as it is.
					case 0x000F: //WM_PAINT
						base.WndProc(ref message);
						//3. Draw the border.
						hdc = Win32.NativeMethods.GetWindowDC(Handle);
						graphics = Graphics.FromHdc(hdc);
						// A 2-pixel pen in the back colour covers the native 3D edge just inside
						// the outer border; when disabled it uses the control colour instead.
						var pen = new Pen(Enabled ? BackColor : SystemColors.Control, 2f);
						graphics.DrawRectangle(pen, new Rectangle(2, 2, Width - 3, Height - 3));
						DrawDropDownButton(this, graphics);
						DrawBorder(this, graphics);

						// The DC came from GetWindowDC and must be released on every path through
						// this case, or device contexts leak on each paint.
						Win32.NativeMethods.ReleaseDC(message.HWnd, hdc);
						graphics.Dispose();
						break;

					case 0x0085: //WM_NCPAINT
						hdc = Win32.NativeMethods.GetWindowDC(Handle);
						graphics = Graphics.FromHdc(hdc);
						// The handler erases and reprints the client area itself and then draws
						// the border, so the non-client area never shows the native frame.
						Win32.NativeMethods.SendMessage(Handle, 0x0014, hdc, IntPtr.Zero); //WM_ERASEBKGND

						PrintClient();
						DrawBorder(this, graphics);

						// A nonzero result marks the non-client paint as handled, so the default
						// frame is not drawn over the custom border.
						message.Result = (IntPtr) 1;
						Win32.NativeMethods.ReleaseDC(message.HWnd, hdc);
						graphics.Dispose();
						break;

					default:
						base.WndProc(ref message);
						break;
				}
			}
			catch (Exception exception)
			{
				// Paint exceptions are routed to the shared handler so that a drawing failure does
				// not escape the window procedure.
				ExceptionHandler.Handle(exception);
			}
		}

		private void PrintClient()
		{
			var graphics = CreateGraphics();
			var hdc = graphics.GetHdc();
			// The control renders its client area into the graphics of its own window, which
			// refreshes the text after the non-client repaint.
			Win32.NativeMethods.SendMessage(Handle, 792, hdc, IntPtr.Zero); //WM_PRINTCLIENT
			graphics.ReleaseHdc(hdc);
			graphics.Dispose();
		}

		private void DrawBorder(Control control, Graphics graphics)
		{
			//1. Draw the custom focused or non-focused border.
			var bounds = new Rectangle(0, 0, control.Width, control.Height);
			// A disabled control always gets the non-focused colour, even if it still holds focus.
			if (control.Focused && control.Enabled)
			{
				ControlPaint.DrawBorder(graphics, bounds, FocusedColor, ButtonBorderStyle.Solid);
				return;
			}

			ControlPaint.DrawBorder(graphics, bounds, NonFocusedColor, ButtonBorderStyle.Solid);
		}

		/// <summary>
		/// Draws the dropdown button of the given control.
		/// </summary>
		/// <param name="control">The control whose dropdown button is drawn.</param>
		/// <param name="graphics">The instance of Graphics in which to draw the button.</param>
		public static void DrawDropDownButton(Control control, Graphics graphics)
		{
			//2. Draw the dropdown button.
			var bounds = new Rectangle(control.Width - buttonWidth, 0, buttonWidth, control.Height);
			ControlPaint.DrawComboButton(graphics, bounds, ButtonState.Flat);
		}

		/// <summary>
		/// Raises the LostFocus event.
		/// </summary>
		/// <param name="e">An EventArgs containing event data.</param>
		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate();
		}

		/// <summary>
		/// Raises the GotFocus event.
		/// </summary>
		/// <param name="e">An EventArgs containing event data.</param>
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Invalidate();
		}

		/// <summary>
		/// Raises the Resize event.
		/// </summary>
		/// <param name="e">An EventArgs containing event data.</param>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			Invalidate();
		}

		internal class ComboBoxMetrics
		{
			public static int GetButtonWidth()
			{
				var width = 1;
				// A ComboBox is created only to read its handle's button metrics, and it is
				// disposed right after.
				using (var comboBox = new ComboBox())
				{
					width = GetButtonWidth(comboBox.Handle);
				}
				return width;
			}

			public static int GetButtonWidth(IntPtr handle)
			{
				var info = new Win32.NativeMethods.ComboBoxInfo();
				// GetComboBoxInfo requires cbSize to hold the structure size before the call.
				info.cbSize = Marshal.SizeOf(info);
				Win32.NativeMethods.GetComboBoxInfo(handle, ref info);
				return info.rcButton.Right - info.rcButton.Left;
			}
		}
	}
}
