using System;
using System.Windows.Input;

namespace UpdateClient.UpdateViews
{
    /// <summary>
    /// The update notice: the view model's texts, the notice page in a browser, the download's
    /// progress, and the download, cancel and minimize buttons; closes with the view model's
    /// dialog result. Once its content is rendered, it runs the command its Tag names with its
    /// browser, which shows the release notes.
    /// </summary>
    public partial class UpdateWindow
    {
        public UpdateWindow()
        {
            InitializeComponent();
        }

        private void RunRenderedCommand(object sender, EventArgs e)
        {
            if (Tag is ICommand command && command.CanExecute(Browser))
            {
                command.Execute(Browser);
            }
        }
    }
}
