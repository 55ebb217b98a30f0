using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CALVARA;
using GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
  /// <summary>
  /// The new way to provide a Win32 hWnd (parent window, owner window)
  /// to Acad/IntelliCAD.
  /// </summary>
  public class Win32Window : IWin32Window
  {
    // Forms often contain native members/properties only (like hWnd) 
    // so we need to have an object which provides the hWnd. 
    // Note. the hWnd is only allready valid if the windows (Idle message) 
    // or if the hWnd has been allocated (control.CreateControl)

    private System.IntPtr hWnd;

    static Win32Window()
    {
      // The static and instance constructors both make this call, so it runs before any handle is
      // stored.
      PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
    }

    /// <summary>Constructs a new Win32Window object.</summary>
    /// <param name="handle">Win32 window handle (hWnd)</param>
    public Win32Window(System.IntPtr handle)
    {
      PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
      hWnd = handle;
    }

    /// <summary>The main window of the host process, as owner of modeless forms.</summary>
    public static Win32Window Instance
    {
      get
      {
        return new Win32Window(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle);
      }
    }

    /// <summary>Returns the Win32 hWnd</summary>
    public System.IntPtr Handle
    {
      get
      {
        return hWnd;
      }
    }

    #region --- Win32 window functions (IsWindowXXX) ---
    /// <summary>Correspondant to WindowsAPI Info IsWindow(hWnd)</summary>
    public bool IsVisible
    {
      get
      {
        // This passes the handle straight through, so it is not checked beforehand; a zero or
        // stale handle goes to the native call unchanged.
        return GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.NativeMethods.IsWindowVisible(Handle);
      }
    }

    /// <summary>Correspondant to WindowsAPI Info: IsIconic(hWnd)</summary>
    public bool IsIconic
    {
      get
      {
        return GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.NativeMethods.IsIconic(Handle);
      }
    }

    public System.IntPtr GetWindowThread()
    {
      return GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.NativeMethods.GetWindowThreadId(Handle);
    }

    /// <summary>Correspondant to WindowsAPI Info: GetForegroundWindow() == hWnd</summary>
    public bool IsForegroundWindow
    {
      get
      {
        return GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.NativeMethods.GetForegroundWindow() == Handle;
      }
    }

    /// <summary>Correspondant to WindowsAPI Info: IsZoomed(hWnd)</summary>
    public bool IsZoomed()
    {
      return GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.NativeMethods.IsZoomed(Handle);
    }

    /// <summary>Correspondant to WindowsAPI Info: IsWindowEnabled(hWnd)</summary>
    public bool IsWindowEnabled
    {
      get
      {
        return GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.NativeMethods.IsWindowEnabled(Handle);
      }
    }

    /// <summary>Correspondant to WindowsAPI Info: EnableWindow(hWnd, true)</summary>
    public bool EnableWindow()
    {
      return GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.NativeMethods.EnableWindow(Handle, true);
    }

    /// <summary>Correspondant to WindowsAPI Info: EnableWindow(hWnd, false)</summary>
    public bool DisableWindow()
    {
      return GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.NativeMethods.EnableWindow(Handle, false);
    }

    /// <summary>Correspondant to WindowsAPI Info: GetActiveWindow</summary>
    public bool IsActiveWindow
    {
      get
      {
        return Handle.Equals(GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.NativeMethods.GetActiveWindow());
      }
    }

    /// <summary>Correspondant to WindowsAPI Info: GetParent(hWnd)</summary>
    public System.IntPtr GetParent()
    {
      return GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.NativeMethods.GetParent(Handle);
    }

    /// <summary>Correspondant to WindowsAPI Info: GetWindowRect(hWnd, rect)</summary>
    public Rectangle WindowRect
    {
      get
      {
        GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.NativeMethods.RECT lpRect;
        // The returned value is not checked; if the call fails, the rectangle is built from
        // whatever the out struct holds.
        GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.NativeMethods.GetWindowRect(Handle, out lpRect);

        return new Rectangle(lpRect.Left, lpRect.Top, lpRect.Width, lpRect.Height);
      }
    }

    /// <summary>Correspondant to WindowsAPI Info: GetclientRect (hWnd, rect)</summary>
    public Rectangle ClientRect
    {
      get
      {
        GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.NativeMethods.RECT lpRect;
        GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.NativeMethods.GetClientRect(Handle, out lpRect);
        return new Rectangle(lpRect.Left, lpRect.Top, lpRect.Width, lpRect.Height);
      }
    }

    /// <summary>Correspondant to WindowsAPI Info: ScreenToClient(hWnd, lpPoint)</summary>
    public Point ScreenToClient(Point p)
    {
      GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.NativeMethods.POINT lpPoint = new GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.NativeMethods.POINT(p.X, p.Y);
      GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.NativeMethods.ScreenToClient(Handle, ref lpPoint);
      // The Y value comes back through the struct's second field, which is the one read here.
      return new Point(lpPoint.X, lpPoint.Y);
    }

    /// <summary>Correspondant to WindowsAPI Info: ClientToScreen(hWnd, lpPoint)</summary>
    public Point ClientToScreen(Point p)
    {
      GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.NativeMethods.POINT lpPoint = new GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.NativeMethods.POINT(p.X, p.Y);
      GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.NativeMethods.ClientToScreen(Handle, ref lpPoint);
      return new Point(lpPoint.X, lpPoint.Y);
    }

    /// <summary>Correspondant to WindowsAPI Info: SendMessage(hWnd, wMsg, wParam, lParam)</summary>
    public System.IntPtr SendMessage(GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.NativeMethods.WM msg, System.IntPtr wParam, System.IntPtr lParam)
    {
      return GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.NativeMethods.SendMessage(Handle, msg, wParam, lParam);
    }

    /// <summary>Correspondant to WindowsAPI Info: PostMessage(hWnd, wMsg, wParam, lParam)</summary>
    public bool PostMessage(GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.NativeMethods.WM msg, System.IntPtr wParam, System.IntPtr lParam)
    {
      return GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.NativeMethods.PostMessage(Handle, msg, wParam, lParam);
    }

    public string ClassName
    {
      get
      {
        // 255 characters is the buffer limit; longer class names are cut at the capacity passed
        // in.
        StringBuilder className = new StringBuilder(255);
        if (GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.NativeMethods.GetClassName(Handle, className, className.Capacity) == 0)
        {
          // A zero return is turned into an empty string instead of an error, so IsIntelliCAD
          // simply reads false for a dead handle.
          return string.Empty; // Change semantics to nonthrowing
        }

        return className.ToString();
      }
    }

    public bool IsIntelliCAD
    {
      get
      {
        // Exact ordinal comparison against two class names. ClassName is read twice, which means
        // up to two native calls.
        return ClassName.Equals(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(179770), StringComparison.Ordinal) ||
               ClassName.Equals(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(179828), StringComparison.Ordinal);
      }
    }
    #endregion --- Win32 window functions (IsWindowXXX) ---

    #region --- For an IntelliCAD work-around to use dockable dialog windows ---

    /// <summary>
    /// Shared by every instance and created at most once per process. Its thread is not a
    /// background thread, so its message loop can keep the process alive.
    /// </summary>
    private static Form replacingMainForm;

    private delegate void ShowFormDelegate(Form form);

    private static Form ReplacingIntellicadMainForm
    {
      get
      {
        // Resolve "No owner for modeless dialog error" in IntelliCAD platforms
        if (replacingMainForm == null)
        {
          // The form is built and run on its own thread so it has its own message loop. This
          // getter then polls every 100 ms, up to 50 times (about 5 seconds), until the field is
          // set and the form's handle is created.
          new System.Threading.Thread(RunReplacingMainForm) { IsBackground = false }.Start();
          for (int i = 0; i < 50 && (replacingMainForm == null || !replacingMainForm.IsHandleCreated); i++)
          {
            System.Threading.Thread.Sleep(100);
          }
          // If the thread has not set the form within the wait, this check fails and no owner is
          // returned.
          GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(replacingMainForm);
        }
        return replacingMainForm;
      }
    }

    private static void RunReplacingMainForm()
    {
      // This guard is checked again on the new thread, so no second form is created if the field
      // has already been set.
      if (replacingMainForm == null)
      {
        replacingMainForm = new Form();
        replacingMainForm.ShowIcon = false;
        replacingMainForm.ShowInTaskbar = false;
        replacingMainForm.FormBorderStyle = FormBorderStyle.None;
        replacingMainForm.HelpButton = false;
        replacingMainForm.MaximizeBox = false;
        replacingMainForm.MinimizeBox = false;
        replacingMainForm.ControlBox = false;
        // Near-zero opacity, zero size, a position at the bottom-right corner of the virtual
        // screen and no taskbar entry keep the owner out of sight while it still has a real
        // handle.
        replacingMainForm.Opacity = 0.01;
        replacingMainForm.Size = new Size(0, 0);
        replacingMainForm.Location = new Point(SystemInformation.VirtualScreen.Right, SystemInformation.VirtualScreen.Bottom);
        // Blocks this thread for as long as the form lives; it pumps messages for forms owned by
        // it.
        Application.Run(replacingMainForm);
      }
    }

    /// <summary>Für IntelliCAD-WorkAround</summary>
    public IWin32Window MainForm
    {
      get
      {
        // Hosts other than IntelliCAD use the wrapped window itself as owner.
        if (!IsIntelliCAD) return this;

        return ReplacingIntellicadMainForm;
      }
    }
    /// <summary>Für IntelliCAD-WorkAround</summary>
    public Object Invoke(System.Delegate method, params object[] args)
    {
      // On IntelliCAD the delegate runs on the hidden form's thread through Control.Invoke.
      // Otherwise it runs on the calling thread.
      if (IsIntelliCAD) return ReplacingIntellicadMainForm.Invoke(method, args);
      return method.DynamicInvoke(args);
    }
    /// <summary>Für IntelliCAD-WorkAround</summary>
    public void ShowForm(Form form)
    {
      // Goes through Invoke so that on IntelliCAD the form is shown, and therefore owned, on the
      // hidden form's thread.
      Invoke(new ShowFormDelegate(DoShowForm), new object[] { form });
    }

    private void DoShowForm(Form form)
    {
      form.Show(MainForm);
    }
    #endregion --- For an IntelliCAD work-around to use dockable dialog windows ---
  }
}
