namespace Melvemex.ErrataGarden.Resources
{
  /// <summary>
  /// Texts of the error report dialogs; the resource texts are not part of the sources, so each
  /// text is its resource name.
  /// </summary>
  public static class DialogsResources
  {
    public static string SendErrorReport_CloseCaption => nameof( SendErrorReport_CloseCaption );
    public static string SendErrorReport_SendScreenshot => nameof( SendErrorReport_SendScreenshot );
    public static string SendErrorReport_SendErrorReportButton => nameof( SendErrorReport_SendErrorReportButton );
    public static string SendErrorReport_DontSendErrorReportButton => nameof( SendErrorReport_DontSendErrorReportButton );
    public static string SendErrorReport_ApologizeText => nameof( SendErrorReport_ApologizeText );
    public static string SendErrorReport_IncludesEmailAddress => nameof( SendErrorReport_IncludesEmailAddress );
    public static string SendErrorReport_UserExplanationCaption => nameof( SendErrorReport_UserExplanationCaption );
    public static string SendErrorReport_UserCommentContent => nameof( SendErrorReport_UserCommentContent );

    /// <summary>
    /// Text before the link, the link and text after it, split at '#': here the name is the link.
    /// </summary>
    public static string SendErrorReport_ErrorReportDetails => "#" + nameof( SendErrorReport_ErrorReportDetails ) + "#";
  }
}
