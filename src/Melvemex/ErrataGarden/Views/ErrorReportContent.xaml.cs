namespace Melvemex.ErrataGarden.Views
{
  /// <summary>
  ///   Interaction logic for ErrorReportContent.xaml
  /// </summary>
  public partial class ErrorReportContent
  {
    /// <summary>
    /// Code-behind only loads the markup; behaviour lives in the view model.
    /// </summary>
    public ErrorReportContent()
    {
      InitializeComponent();
    }
  }
}
