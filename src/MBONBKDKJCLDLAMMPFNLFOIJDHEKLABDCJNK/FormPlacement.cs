/*
 * Saves and restores a window's placement (position, size, minimized/maximized state) as text, and
 * ties that to a form's lifecycle. PlacementText reads the window's native placement into
 * key/value text in GetPlacement, and SetPlacement parses such text back and applies position
 * first, then state. The FormPlacement component hooks an owner form's events. On Shown it calls
 * the abstract RestoreFormPlacement, and on closing and handle destruction it calls the abstract
 * SaveFormPlacement. Subclasses supply that persistence, gated by the Active and Saved flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using CALVARA;
using GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP;
using Melvemex.Shared.General;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// Concrete subclasses decide where placement text is kept; this base class only decides when
	/// restore and save run.
	/// </summary>
	public abstract class FormPlacement : Component
	{
		public static class PlacementText
		{
			/// <summary>
			/// Null and empty stored values are both treated as missing and yield the default.
			/// </summary>
			private static string GetString(StringKeyValuePairs values, string key, string defaultValue)
			{
				Require.NotNull(values);
				if (string.IsNullOrEmpty(values.get_Values(key)))
				{
					return defaultValue;
				}
				return values.get_Values(key);
			}

			private static void SetString(StringKeyValuePairs values, string key, string value)
			{
				Require.NotNull(values);
				values.set_Values(key, value);
			}

			/// <summary>
			/// A missing key gives TryParse a null or empty string, which fails, so the default is
			/// returned.
			/// </summary>
			private static int GetInt(StringKeyValuePairs values, string key, int defaultValue)
			{
				Require.NotNull(values);
				int result = defaultValue;
				if (!int.TryParse(values.get_Values(key), out result))
				{
					return defaultValue;
				}
				return result;
			}

			private static void SetInt(StringKeyValuePairs values, string key, int value)
			{
				Require.NotNull(values);
				values.set_Values(key, value.ToString());
			}

			private static string ScreenResolutionString
			{
				get
				{
					// Used as a key suffix so positions can be remembered separately per primary
					// screen width and height.
					return string.Format(IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(180724), NativeMethods.GetSystemMetrics(NativeMethods.SystemMetric.SM_CXSCREEN), NativeMethods.GetSystemMetrics(NativeMethods.SystemMetric.SM_CYSCREEN));
				}
			}

			/// <summary>
			/// Prefers the entry saved under the current resolution and falls back to the plain
			/// key, so a layout saved at another resolution is still used when no specific one
			/// exists.
			/// </summary>
			private static string GetScreenString(StringKeyValuePairs values, string key)
			{
				string result = string.Empty;
				Require.NotNull(values);
				result = GetString(values, key + ScreenResolutionString, string.Empty);
				if (string.IsNullOrEmpty(result))
				{
					result = GetString(values, key, string.Empty);
				}
				return result;
			}

			/// <summary>
			/// Writes both keys, so the plain key always holds the most recent value whatever the
			/// resolution was.
			/// </summary>
			private static void SetScreenString(StringKeyValuePairs values, string key, string value)
			{
				Require.NotNull(values);
				SetString(values, key + ScreenResolutionString, value);
				SetString(values, key, value);
			}

			private static int ScreenPixelsPerInch
			{
				get
				{
					// The screen device context must be released after the query; the value is
					// vertical logical pixels per inch.
					IntPtr deviceContext = NativeMethods.GetDC(IntPtr.Zero);
					int pixelsPerInch = NativeMethods.GetDeviceCaps(deviceContext, NativeMethods.DeviceCap.LOGPIXELSY);
					NativeMethods.ReleaseDC(IntPtr.Zero, deviceContext);
					return pixelsPerInch;
				}
			}

			/// <summary>
			/// A rectangle counts as visible when, on some screen's working area, its left or right
			/// edge lies strictly inside horizontally and its top or bottom edge lies strictly
			/// inside vertically. A rectangle whose edges all fall outside a screen does not count,
			/// even if it covers that screen.
			/// </summary>
			private static bool IsVisibleOnScreen(NativeMethods.RECT rectangle)
			{
				bool result = false;
				Screen[] allScreens = Screen.AllScreens;
				foreach (Screen screen in allScreens)
				{
					if ((screen.WorkingArea.Left >= rectangle.Left || rectangle.Left >= screen.WorkingArea.Right) && (screen.WorkingArea.Left >= rectangle.Right || rectangle.Right >= screen.WorkingArea.Right))
					{
						continue;
					}
					if (screen.WorkingArea.Top >= rectangle.Top || rectangle.Top >= screen.WorkingArea.Bottom)
					{
						if (screen.WorkingArea.Top >= rectangle.Bottom)
						{
							continue;
						}
						if (rectangle.Bottom >= screen.WorkingArea.Bottom)
						{
							continue;
						}
					}
					result = true;
					break;
				}
				return result;
			}

			/// <summary>
			/// Compares against the process main window handle, which is what the minimize handling
			/// below targets.
			/// </summary>
			private static bool IsMainWindow(Form form)
			{
				return form.Handle == Process.GetCurrentProcess().MainWindowHandle;
			}

			private static int ParseInt(string text, int defaultValue)
			{
				if (!int.TryParse(text, out var result))
				{
					result = defaultValue;
				}
				return result;
			}

			/// <summary>
			/// Flags are read into the structure before any check, but they only take effect if
			/// SetWindowPlacement is reached at the end.
			/// </summary>
			private static void RestorePosition(Form form, ref NativeMethods.WINDOWPLACEMENT placement, StringKeyValuePairs values)
			{
				bool flag = false;
				placement.Flags = GetInt(values, IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(180754), placement.Flags);
				string[] array = GetScreenString(values, IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(180768)).Split(',');
				// The min/max pair uses int.Parse, so a non-numeric part throws out to the caller;
				// fewer than four comma-separated parts skips it.
				if (array.Length >= 4)
				{
					flag = true;
					placement.MinPosition.X = int.Parse(array[0]);
					placement.MinPosition.Y = int.Parse(array[1]);
					placement.MaxPosition.X = int.Parse(array[2]);
					placement.MaxPosition.Y = int.Parse(array[3]);
				}
				array = GetScreenString(values, IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(180790)).Split(',');
				if (array.Length >= 4)
				{
					flag = true;
					// Bad parts fall back to the form's current edges, e.g. "10,x,810,620" keeps
					// the current Top but takes Left 10, Right 810 and Bottom 620.
					placement.NormalPosition.Left = ParseInt(array[0], form.Left);
					placement.NormalPosition.Top = ParseInt(array[1], form.Top);
					placement.NormalPosition.Right = ParseInt(array[2], form.Right);
					placement.NormalPosition.Bottom = ParseInt(array[3], form.Bottom);
				}
				// A missing DPI entry defaults to the current DPI and so matches; a saved DPI that
				// differs discards all stored positions.
				if (ScreenPixelsPerInch != GetInt(values, IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(180808), ScreenPixelsPerInch))
				{
					flag = false;
				}
				if (!flag)
				{
					return;
				}
				// Fixed-border forms keep their current width and height, so only the stored
				// location is taken.
				if (form.FormBorderStyle != FormBorderStyle.Sizable && form.FormBorderStyle != FormBorderStyle.SizableToolWindow)
				{
					placement.NormalPosition.Width = form.Width;
					placement.NormalPosition.Height = form.Height;
				}
				// An empty or inverted saved rectangle leaves the form where it is.
				if (placement.NormalPosition.Right <= placement.NormalPosition.Left)
				{
					return;
				}
				// Centering start positions would override the placement set below, so they are
				// switched to Manual first.
				if (form.StartPosition == FormStartPosition.CenterParent || form.StartPosition == FormStartPosition.CenterScreen)
				{
					form.StartPosition = FormStartPosition.Manual;
				}
				// An off-screen saved rectangle is not applied; the form is centered on screen
				// instead.
				if (!IsVisibleOnScreen(placement.NormalPosition))
				{
					form.StartPosition = FormStartPosition.CenterScreen;
				}
				else
				{
					NativeMethods.SetWindowPlacement(form.Handle, ref placement);
				}
			}

			private static void RestoreState(Form form, ref NativeMethods.WINDOWPLACEMENT placement, StringKeyValuePairs values)
			{
				// The main window defaults to maximized and other forms to normal; these defaults
				// apply when the stored show command is missing (0) or not one of the values
				// below.
				FormWindowState formWindowState = FormWindowState.Normal;
				if (IsMainWindow(form))
				{
					formWindowState = FormWindowState.Maximized;
				}
				placement.ShowCmd = GetInt(values, IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(180838), 0);
				switch (placement.ShowCmd)
				{
				case 2:
				case 6:
				case 7:
					formWindowState = FormWindowState.Minimized;
					break;
				case 3:
					formWindowState = FormWindowState.Maximized;
					break;
				case 1:
				case 5:
				case 9:
					formWindowState = FormWindowState.Normal;
					break;
				}
				// A minimized main window is shown normally and then minimized through a posted
				// system command, which the message loop handles after the current call returns.
				if (formWindowState == FormWindowState.Minimized && IsMainWindow(form))
				{
					form.WindowState = FormWindowState.Normal;
					NativeMethods.PostMessage(Process.GetCurrentProcess().MainWindowHandle, NativeMethods.WM.SYSCOMMAND, (IntPtr)61472, IntPtr.Zero);
				}
				else
				{
					form.WindowState = formWindowState;
				}
			}

			/// <summary>
			/// Any failure is swallowed and yields an empty string, so saving never throws to the
			/// caller.
			/// </summary>
			public static string GetPlacement(Form form, string text)
			{
				string result = string.Empty;
				try
				{
					Require.NotNull(form);
					StringKeyValuePairs stringKeyValuePairs = new StringKeyValuePairs();
					stringKeyValuePairs.Text = text;
					NativeMethods.WINDOWPLACEMENT placement = NativeMethods.WINDOWPLACEMENT.Default;
					NativeMethods.GetWindowPlacement(form.Handle, out placement);
					// An iconic main window is recorded with show command 2, which RestoreState
					// maps back to Minimized.
					if (IsMainWindow(form) && NativeMethods.IsIconic(form.Handle))
					{
						placement.ShowCmd = 2;
					}
					if (form.IsMdiChild && form.WindowState == FormWindowState.Minimized)
					{
						placement.Flags |= 1;
					}
					SetInt(stringKeyValuePairs, IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(180754), placement.Flags);
					SetInt(stringKeyValuePairs, IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(180838), placement.ShowCmd);
					SetInt(stringKeyValuePairs, IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(180808), ScreenPixelsPerInch);
					// The min/max and normal positions go through SetScreenString, so each is
					// stored under both the plain and the resolution-specific key.
					SetScreenString(stringKeyValuePairs, IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(180768), string.Format(IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(180856), placement.MinPosition.X, placement.MinPosition.Y, placement.MaxPosition.X, placement.MaxPosition.Y));
					SetScreenString(stringKeyValuePairs, IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(180790), string.Format(IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(180856), placement.NormalPosition.Left, placement.NormalPosition.Top, placement.NormalPosition.Right, placement.NormalPosition.Bottom));
					result = stringKeyValuePairs.Text;
					((Dictionary<string, string>)(object)stringKeyValuePairs).Clear();
				}
				catch (Exception)
				{
				}
				return result;
			}

			/// <summary>
			/// Position is restored before state, because RestoreState can change WindowState and
			/// post a minimize after the placement is set.
			/// </summary>
			public static void SetPlacement(Form form, string text, bool restoreState, bool restorePosition)
			{
				Require.NotNull(form);
				if (restoreState || restorePosition)
				{
					StringKeyValuePairs stringKeyValuePairs = new StringKeyValuePairs();
					stringKeyValuePairs.Text = text;
					NativeMethods.WINDOWPLACEMENT placement = NativeMethods.WINDOWPLACEMENT.Default;
					NativeMethods.GetWindowPlacement(form.Handle, out placement);
					// A hidden form has its show command cleared before the structure may reach
					// SetWindowPlacement; RestoreState later replaces ShowCmd from the stored
					// text.
					if (!NativeMethods.IsWindowVisible(form.Handle))
					{
						placement.ShowCmd = 0;
					}
					if (restorePosition)
					{
						RestorePosition(form, ref placement, stringKeyValuePairs);
					}
					if (restoreState)
					{
						RestoreState(form, ref placement, stringKeyValuePairs);
					}
					form.Update();
				}
			}
		}

		private bool restored;

		/// <summary>
		/// When true, SavePlacement returns without saving.
		/// </summary>
		private bool saved;

		/// <summary>
		/// Gates both restoring on Shown and saving on close.
		/// </summary>
		private bool active;

		private bool loadPosition;

		private bool loadState;

		private Form owner;

		public bool Restored
		{
			get
			{
				return restored;
			}
			set
			{
				restored = value;
			}
		}

		public bool Saved
		{
			get
			{
				return saved;
			}
			set
			{
				saved = value;
			}
		}

		public bool Active
		{
			get
			{
				return active;
			}
			set
			{
				active = value;
			}
		}

		public bool LoadPosition
		{
			get
			{
				return loadPosition;
			}
			set
			{
				loadPosition = value;
			}
		}

		public bool LoadState
		{
			get
			{
				return loadState;
			}
			set
			{
				loadState = value;
			}
		}

		public Form Owner
		{
			get
			{
				return owner;
			}
			set
			{
				// Events are hooked only when the owner changes to a non-null form, so assigning
				// the same form again does not subscribe twice.
				if (owner != value)
				{
					owner = value;
					if (owner != null)
					{
						HookOwnerEvents();
					}
				}
			}
		}

		public FormPlacement()
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			active = true;
			loadPosition = true;
			loadState = true;
		}

		/// <summary>
		/// All three flags default to true and are then replaced by the arguments.
		/// </summary>
		public FormPlacement(bool active, bool loadPosition, bool loadState)
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			this.active = true;
			this.loadPosition = true;
			this.loadState = true;
			this.active = active;
			this.loadPosition = loadPosition;
			this.loadState = loadState;
		}

		public FormPlacement(Form owner)
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			active = true;
			loadPosition = true;
			loadState = true;
			// The null check runs before the assignment, so Owner's setter always hooks events
			// here.
			Require.NotNull(owner);
			Owner = owner;
		}

		public FormPlacement(Form owner, bool active, bool loadPosition, bool loadState)
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			this.active = true;
			this.loadPosition = true;
			this.loadState = true;
			Require.NotNull(owner);
			Owner = owner;
			this.active = active;
			this.loadPosition = loadPosition;
			this.loadState = loadState;
		}

		/// <summary>
		/// Restore errors go to Application.OnThreadException; anything escaping that goes to
		/// ErrorReporter.
		/// </summary>
		public void OnOwnerShown(object sender, EventArgs e)
		{
			try
			{
				if (Active)
				{
					try
					{
						RestoreFormPlacement();
					}
					catch (Exception ex)
					{
						Application.OnThreadException(ex);
					}
				}
			}
			catch (Exception exceptionInfo)
			{
				ErrorReporter.Handle(exceptionInfo);
			}
		}

		/// <summary>
		/// Closing, FormClosing, FormClosed and HandleDestroyed all route here. SaveFormPlacement
		/// can therefore run several times during one close unless Saved is set to true in between.
		/// </summary>
		public void OnOwnerClosing(object sender, CancelEventArgs e)
		{
			try
			{
				SavePlacement();
			}
			catch (Exception exceptionInfo)
			{
				ErrorReporter.Handle(exceptionInfo);
			}
		}

		private void OnOwnerHandleDestroyed(object sender, EventArgs e)
		{
			try
			{
				SavePlacement();
			}
			catch (Exception exceptionInfo)
			{
				ErrorReporter.Handle(exceptionInfo);
			}
		}

		private void OnOwnerFormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				SavePlacement();
			}
			catch (Exception exceptionInfo)
			{
				ErrorReporter.Handle(exceptionInfo);
			}
		}

		private void OnOwnerFormClosed(object sender, FormClosedEventArgs e)
		{
			try
			{
				SavePlacement();
			}
			catch (Exception exceptionInfo)
			{
				ErrorReporter.Handle(exceptionInfo);
			}
		}

		private void SavePlacement()
		{
			// A zero owner handle means there is no window whose placement could be read.
			if (!Active || Saved || owner.Handle.ToInt64() == 0L)
			{
				return;
			}
			try
			{
				SaveFormPlacement();
			}
			catch (Exception ex)
			{
				Application.OnThreadException(ex);
			}
		}

		/// <summary>
		/// Subscribes the owner's show and close events to the handlers above.
		/// </summary>
		protected void HookOwnerEvents()
		{
			if (owner != null)
			{
				owner.Shown += OnOwnerShown;
				owner.Closing += OnOwnerClosing;
				owner.FormClosed += OnOwnerFormClosed;
				owner.FormClosing += OnOwnerFormClosing;
				owner.HandleDestroyed += OnOwnerHandleDestroyed;
			}
		}

		public abstract void SaveFormPlacement();

		public abstract void RestoreFormPlacement();
	}
}
