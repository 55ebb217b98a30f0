namespace Melvemex.ErrataGarden.Resources
{
  /// <summary>
  /// Texts of the error report dialogs; the resource texts are not part of the sources, so each
  /// text is its resource name.
  /// </summary>
  public static class DialogsResources
  {
    public static string SendErrorReport_CloseCaption => nameof( SendErrorReport_CloseCaption );
  }
}
