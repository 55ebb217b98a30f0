namespace UpdateClient.UpdateViews
{
    /// <summary>
    /// The update notice: a browser showing the notice page.
    /// </summary>
    public partial class UpdateWindow
    {
        public UpdateWindow()
        {
            InitializeComponent();
        }
    }
}
