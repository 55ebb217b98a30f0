using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using Melvemex.SharedUtilities;

namespace HGMMGAHGIKLBKKNHBFLADBBLAEKKMGENOIFA
{
    /// <summary>
    /// Message boxes and windows over the given window (Revit's main window), under the branded
    /// application name and icon.
    /// </summary>
    public class OwnerWindow : IUserMessageBox, MessageBoxes.IMessageBoxService, Melvemex.Apps.Hosting.IOwnerWindow, System.Windows.Forms.IWin32Window
    {
        public OwnerWindow(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }

        public ImageSource ApplicationIcon { get; set; }

        /// <summary>
        /// The windows open at the moment.
        /// </summary>
        protected List<Window> OwnedWindows { get; } = new List<Window>();

        /// <summary>
        /// Makes the given window a child of the owner window, with the application icon.
        /// </summary>
        protected void AttachToOwner(Window window)
        {
            new WindowInteropHelper(window).Owner = Handle;
            window.Icon = ApplicationIcon;
        }

        public MessageBoxResult Show(string text, string caption, MessageBoxButton button)
        {
            return Show(text, caption, button, MessageBoxImage.None);
        }

        public MessageBoxResult Show(string text, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            return (MessageBoxResult)System.Windows.Forms.MessageBox.Show(this, text, caption, (System.Windows.Forms.MessageBoxButtons)button, (System.Windows.Forms.MessageBoxIcon)image);
        }

        /// <summary>
        /// The WPF button, image and result values are those of the Windows message box, so they
        /// pass through unchanged.
        /// </summary>
        public MessageBoxResult ShowMessage(string message, string language, MessageBoxButton button, MessageBoxImage image)
        {
            return (MessageBoxResult)System.Windows.Forms.MessageBox.Show(this, message, RevitHost.ApplicationName, (System.Windows.Forms.MessageBoxButtons)button, (System.Windows.Forms.MessageBoxIcon)image);
        }
    }
}
