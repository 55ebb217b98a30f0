/*
 * Writes text into a child window of the current process's main window, found by window class
 * through Win32 calls. The main window handle is taken once, in the constructor, while the child
 * is looked up again on every call. If either handle is zero, nothing is written.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Common;
using Protection;
namespace Melvemex.DaltavoCAD.Shared.Revit.BL.Platform
{
	public class RevitStatusBar
	{
		public RevitStatusBar()
		{
			ModuleGuard.Runtime.Initialize();
			this._mainWindowHandle = IntPtr.Zero;
			// MainWindowHandle is zero if the process has no main window yet. Because it is never
			// refreshed, every later SetStatusText call does nothing in that case.
			this._mainWindowHandle = Process.GetCurrentProcess().MainWindowHandle;
		}

		[DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		private static extern int SetWindowText(IntPtr hWnd, string lpString);

		[DllImport("user32.dll", SetLastError = true)]
		private static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

		public void SetStatusText(string text)
		{
			if (IntPtr.Zero != this._mainWindowHandle)
			{
				// The first child with the decoded class name is used. The result of SetWindowText
				// is ignored.
				IntPtr statusBarHandle = RevitStatusBar.FindWindowEx(this._mainWindowHandle, IntPtr.Zero, StringDecoder.Decode(279388), "");
				if (IntPtr.Zero != statusBarHandle)
				{
					RevitStatusBar.SetWindowText(statusBarHandle, text);
				}
			}
		}

		/// <summary>
		/// Turns the code into text through StatusMessages, then follows the same path as
		/// SetStatusText.
		/// </summary>
		public void SetStatusTextByCode(int code)
		{
			this.SetStatusText(StatusMessages.GetMessage(code));
		}

		private IntPtr _mainWindowHandle;
	}
}
