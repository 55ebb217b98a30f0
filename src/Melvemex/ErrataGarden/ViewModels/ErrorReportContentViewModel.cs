/*
 * Holds the data for a dialog that shows the report text. ReportContent joins ErrorLog and Profile
 * with a blank line between them. The title puts ApplicationName into a resource format string,
 * and the close caption is fixed at construction.
 */
using System;

namespace Melvemex.ErrataGarden.ViewModels
{
  public class ErrorReportContentViewModel : Melvemex.Apps.PresentationFramework.MVVM.BaseViewModel
  {
    public ErrorReportContentViewModel()
    {
      CloseCaption = ErrataGarden.Resources.DialogsResources.SendErrorReport_CloseCaption;
    }

    public string ApplicationName { get; set; }
    public string CloseCaption { get; }

    public string ErrorLog { get; set; }
    public string Profile { get; set; }

    public string ReportContent
    {
      // A null part joins as empty: ErrorLog "A" with Profile null gives "A" followed by two
      // newlines.
      get { return ErrorLog + Environment.NewLine + Environment.NewLine + Profile; }
    }

    public override string WindowTitle { get { return string.Format( ALGU.WindowsTitle.SendError_CommandParameter, ApplicationName ); } }

  }
}
