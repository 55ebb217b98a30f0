namespace ALGU
{
  /// <summary>
  /// Window titles; the resource texts are not part of the sources, so each title is its resource
  /// name.
  /// </summary>
  public static class WindowsTitle
  {
    public static string SendError_CommandParameter => nameof( SendError_CommandParameter );
  }
}
