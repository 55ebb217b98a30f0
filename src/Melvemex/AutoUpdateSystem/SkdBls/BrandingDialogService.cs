using System;
using System.Windows.Forms;
using Melvemex.SharedUtilities;

namespace Melvemex.AutoUpdateSystem.SkdBls
{
    public interface IDialogService
    {
        void ShowMessage(string message);
    }

    public interface IBrandingDialogService
    {
        void ShowNotifications();
    }

    /// <summary>
    /// Shows messages over Revit's main window, under the name of the session's branding.
    /// </summary>
    public class BrandingDialogService : IBrandingDialogService, IDialogService, IWin32Window
    {
        public BrandingDialogService(IntPtr ownerWindow)
        {
            Handle = ownerWindow;
        }

        public IntPtr Handle { get; }

        public void ShowMessage(string message)
        {
            MessageBox.Show(this, message, RevitHost.ApplicationName);
        }

        /// <summary>
        /// Shows each news message of the communication channel.
        /// </summary>
        public void ShowNotifications()
        {
            foreach (string message in AppConfigHelper.Instance.Resolve<ICommunicationChannel>(StringResources.Get(2206)).GetMessages())
            {
                ShowMessage(message);
            }
        }
    }
}
