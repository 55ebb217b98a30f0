using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Melvemex.Apps.PresentationFramework.MVVM;

namespace POKAONPPNAJDEMGELPPKKCNILBOHNCDBOGBB
{
    /// <summary>
    /// Base of the configurator's windows: closes with the dialog result its view model sets, and
    /// runs the command a selector names in its Tag when its selection changes.
    /// </summary>
    public class DialogWindow : Window
    {
        public DialogWindow()
        {
            DataContextChanged += (sender, e) =>
            {
                if (e.NewValue is BaseViewModel viewModel)
                {
                    viewModel.PropertyChanged += OnViewModelPropertyChanged;
                }
            };
        }

        private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(BaseViewModel.DialogResult) && ((BaseViewModel)sender).DialogResult.HasValue && IsVisible)
            {
                DialogResult = ((BaseViewModel)sender).DialogResult;
            }
        }

        protected void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (((FrameworkElement)sender).Tag is ICommand command && command.CanExecute(null))
            {
                command.Execute(null);
            }
        }
    }
}
