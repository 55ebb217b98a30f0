/*
 * Changes a WPF window's native window through user32. It reads the extended style, ORs in one
 * flag bit and writes it back. It then sends WM_SETICON twice with a null icon, once with wParam 0
 * and once with wParam 1.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace Melvemex.ErrataGarden.Utilities
{
  internal static class WindowsHelper
  {
    internal static void HideMinimizeAndMaximizeButtons( object sender )
    {
      // A sender that is not a Window throws InvalidCastException. Handle is zero until the native
      // window exists, so this must run after the window has been created.
      var win = (Window)sender;
      var hot = new WindowInteropHelper( win );
      const int gwlExstyle = -20;
      var exstyle = GetWindowLong( hot.Handle, gwlExstyle );
      exstyle |= 0x00000001;
      SetWindowLong( hot.Handle, gwlExstyle, exstyle );
      const int wmSeticon = 0x80;
      SendMessage( hot.Handle, wmSeticon, IntPtr.Zero, IntPtr.Zero );
      SendMessage( hot.Handle, wmSeticon, new IntPtr( 1 ), IntPtr.Zero );
    }

    [DllImport( "user32.dll" )]
    private static extern uint GetWindowLong( IntPtr hWnd, int nIndex );

    [DllImport( "user32.dll", SetLastError = true )]
    private static extern IntPtr SendMessage( IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam );

    [DllImport( "user32.dll" )]
    private static extern int SetWindowLong( IntPtr hWnd, int nIndex, uint dwNewLong );
  }
}
