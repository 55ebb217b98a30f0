/*
 * Backs the send-error-report dialog. It loads captions and texts from resources and holds the
 * user's choices, with the screenshot on by default, the email address off and a free-text
 * comment. SendErrorReportCommand closes the dialog with a true result, and OpenErrorReportCommand
 * passes ApplicationName to the ErrataServer singleton. Afterwards, GetUserCommentForReport
 * returns the comment, or an empty string when it equals the default resource text.
 */
using System;
using Melvemex.Backend.General;

namespace Melvemex.ErrataGarden.ViewModels
{
  public class SendErrorReportViewModel : Melvemex.Apps.PresentationFramework.MVVM.BaseViewModel
  {
    /// <summary>
    /// These texts are fixed at construction and exposed only through getters, so they raise no
    /// change notifications.
    /// </summary>
    private readonly string _apologizeText;
    private readonly string _errorReportDetails1;
    private readonly string _errorReportDetails2;
    private readonly string _errorReportDetailsLink;
    private readonly string _userExplanationCaption;
    /// <summary>
    /// These caption and choice fields start from resources or defaults, but their setters can
    /// replace them and do notify the view.
    /// </summary>
    private string _dontSendErrorReportCaption;
    private bool _includeEmailAddress;
    private string _includeEmailAddressCaption;
    private string _sendErrorReportCaption;
    private bool _sendScreenshot;
    private string _sendScreenshotCaption;
    private string _userCommment;

    public SendErrorReportViewModel()
    {
      SendScreenshot = true;
      IncludeEmailAddress = false;
      // The send command does no sending itself; it only sets DialogResult to true for the caller
      // to act on.
      SendErrorReportCommand = new Melvemex.Apps.PresentationFramework.MVVM.RelayCommand( () => { DialogResult = true; } );
      OpenErrorReportCommand = new Melvemex.Apps.PresentationFramework.MVVM.RelayCommand( OpenErrorReport );
      _sendScreenshotCaption = ErrataGarden.Resources.DialogsResources.SendErrorReport_SendScreenshot;
      _sendErrorReportCaption = ErrataGarden.Resources.DialogsResources.SendErrorReport_SendErrorReportButton;
      _dontSendErrorReportCaption = ErrataGarden.Resources.DialogsResources.SendErrorReport_DontSendErrorReportButton;
      _apologizeText = ErrataGarden.Resources.DialogsResources.SendErrorReport_ApologizeText;
      _includeEmailAddressCaption = ErrataGarden.Resources.DialogsResources.SendErrorReport_IncludesEmailAddress;

      // The resource must contain at least two '#'; fewer makes the indexing below throw. For
      // example, "See #details# here" gives "See ", "details" and " here", with the middle part
      // used as the link text. Any parts after the third are ignored.
      var apologizeSplit = ErrataGarden.Resources.DialogsResources.SendErrorReport_ErrorReportDetails.Split( '#' );
      _errorReportDetails1 = apologizeSplit[0];
      _errorReportDetailsLink = apologizeSplit[1];
      _errorReportDetails2 = apologizeSplit[2];

      _userExplanationCaption = ErrataGarden.Resources.DialogsResources.SendErrorReport_UserExplanationCaption;
    }

    public string ApologizeText
    {
      get { return _apologizeText; }
    }

    public string ApplicationName { get; set; }

    public System.Windows.Input.ICommand SendErrorReportCommand { get; }

    public System.Windows.Input.ICommand OpenErrorReportCommand { get; }

    /// <summary>
    /// Read from resources on each access; GetUserCommentForReport uses it to tell an untouched
    /// comment from a real one.
    /// </summary>
    public string DefaulUserComment
    {
      get
      {
        return ErrataGarden.Resources.DialogsResources.SendErrorReport_UserCommentContent;
      }
    }
    public string DontSendErrorReportCaption
    {
      get { return _dontSendErrorReportCaption; }
      set
      {
        _dontSendErrorReportCaption = value;
        RaisePropertyChanged( nameof( DontSendErrorReportCaption ) );
      }
    }

    public string ErrorReportDetails1
    {
      get { return _errorReportDetails1; }
    }

    public string ErrorReportDetails2
    {
      get { return _errorReportDetails2; }
    }

    public string ErrorReportDetailsLink
    {
      get { return _errorReportDetailsLink; }
    }

    public bool IncludeEmailAddress
    {
      get { return _includeEmailAddress; }
      set
      {
        _includeEmailAddress = value;
        RaisePropertyChanged( nameof( IncludeEmailAddress ) );
      }
    }

    public string IncludeEmailAddressCaption
    {
      get { return _includeEmailAddressCaption; }
      set
      {
        _includeEmailAddressCaption = value;
        RaisePropertyChanged( nameof( IncludeEmailAddressCaption ) );
      }
    }
    public string SendErrorReportCaption
    {
      get { return _sendErrorReportCaption; }
      set
      {
        _sendErrorReportCaption = value;
        RaisePropertyChanged( nameof( SendErrorReportCaption ) );
      }
    }

    public bool SendScreenshot
    {
      get { return _sendScreenshot; }
      set
      {
        _sendScreenshot = value;
        RaisePropertyChanged( nameof( SendScreenshot ) );
      }
    }

    public string SendScreenshotCaption
    {
      get { return _sendScreenshotCaption; }
      set
      {
        _sendScreenshotCaption = value;
        RaisePropertyChanged( nameof( SendScreenshotCaption ) );
      }
    }
    /// <summary>
    /// Starts as null; nothing in this class sets it to the default text.
    /// </summary>
    public string UserComment
    {
      get { return _userCommment; }
      set
      {
        _userCommment = value;
        RaisePropertyChanged( nameof( UserComment ) );
      }
    }

    public string UserExplanationCaption
    {
      get { return _userExplanationCaption; }
    }
    /// <summary>
    /// Formats ApplicationName into the same title format as the report-content dialog.
    /// </summary>
    public override string WindowTitle { get { return string.Format( ALGU.WindowsTitle.SendError_CommandParameter, ApplicationName ); } }
    public string GetUserCommentForReport()
    {
      // Equals is called on the resource string, so a null comment compares false and is returned
      // as null. Only a comment exactly equal to the default text gives String.Empty.
      if( !DefaulUserComment.Equals( _userCommment ) )
        return _userCommment;
      return String.Empty;
    }

    /// <summary>
    /// Uses ApplicationName as it is when the command runs, which may be null if it was never set.
    /// </summary>
    private void OpenErrorReport()
    {
      ErrataServer.Instance.OpenErrorReport( ApplicationName );
    }
  }
}
