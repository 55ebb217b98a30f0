using System.Windows.Forms;

namespace Melvemex.Shared.General.ErrorProvider
{
    /// <summary>
    /// Shows an error message alone, without a report.
    /// </summary>
    public static class SIRACPopup
    {
        public static void showErrorPopup(string message)
        {
            MessageBox.Show(message, Melvemex.SharedUtilities.RevitHost.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
