namespace Melvemex.ErrataGarden.Views
{
  /// <summary>
  ///   Interaktionslogik für SendErrorReport.xaml
  /// </summary>
  public partial class SendErrorReport
  {
    /// <summary>
    /// Code-behind only loads the markup; behaviour lives in the view model.
    /// </summary>
    public SendErrorReport()
    {
      InitializeComponent();
    }
  }
}
