namespace UpdateClient.UpdateViews
{
    /// <summary>
    /// The update notice: the view model's texts, the notice page in a browser, the download's
    /// progress, and the download, cancel and minimize buttons; closes with the view model's
    /// dialog result.
    /// </summary>
    public partial class UpdateWindow
    {
        public UpdateWindow()
        {
            InitializeComponent();
        }
    }
}
