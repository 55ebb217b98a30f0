using System;
using System.Windows;
using Melvemex.SharedUtilities;

namespace HGMMGAHGIKLBKKNHBFLADBBLAEKKMGENOIFA
{
    /// <summary>
    /// Message boxes over the given window (Revit's main window), under the branded application
    /// name.
    /// </summary>
    public class LEGBPLHNPODCIMKKPKPDKAIKMOAFBJDEAMJB : INFGEGFMFJEJIINMHHNFGNPNOGAINPNECJCG, System.Windows.Forms.IWin32Window
    {
        public LEGBPLHNPODCIMKKPKPDKAIKMOAFBJDEAMJB(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }

        /// <summary>
        /// The WPF button, image and result values are those of the Windows message box, so they
        /// pass through unchanged.
        /// </summary>
        public MessageBoxResult LLHPCKIFFBEOEFDBBDIBMANMHPOBCDFLPLBN(string message, string language, MessageBoxButton button, MessageBoxImage image)
        {
            return (MessageBoxResult)System.Windows.Forms.MessageBox.Show(this, message, RevitHost.ApplicationName, (System.Windows.Forms.MessageBoxButtons)button, (System.Windows.Forms.MessageBoxIcon)image);
        }
    }
}
