using System;
using System.Windows;
using MessageBoxes;
using WinForms = System.Windows.Forms;

namespace Melvemex.Apps.Hosting
{
    /// <summary>
    /// The host's main window, owner of the add-in's windows.
    /// </summary>
    public interface IOwnerWindow
    {
        IntPtr Handle { get; }
    }

    /// <summary>
    /// The host's main window by its handle; message boxes open over it.
    /// </summary>
    public class OwnerWindow : IOwnerWindow, IMessageBoxService, WinForms.IWin32Window
    {
        public OwnerWindow(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }

        public MessageBoxResult Show(string text, string caption, MessageBoxButton button)
        {
            return Show(text, caption, button, MessageBoxImage.None);
        }

        /// <summary>
        /// The WPF button, image and result values are those of the Windows message box.
        /// </summary>
        public MessageBoxResult Show(string text, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            return (MessageBoxResult)WinForms.MessageBox.Show(this, text, caption, (WinForms.MessageBoxButtons)button, (WinForms.MessageBoxIcon)image);
        }
    }
}
