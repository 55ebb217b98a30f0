using Melvemex.ErrataGarden.ViewModels;
using Melvemex.ErrataGarden.Views;

namespace Melvemex.Backend.General
{
    /// <summary>
    /// The error reports of the add-in: opening one shows its content for the application.
    /// </summary>
    public class ErrataServer
    {
        public static ErrataServer Instance { get; } = new ErrataServer();

        public void OpenErrorReport(string applicationName)
        {
            new ErrorReportContent { DataContext = new ErrorReportContentViewModel { ApplicationName = applicationName } }.ShowDialog();
        }
    }
}
