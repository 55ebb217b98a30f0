using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Media;

namespace Melvemex.Apps.PresentationFramework.MVVM
{
    /// <summary>
    /// Base of the dialog view models: property change notification, the window's title and icon,
    /// and the dialog result the window closes with.
    /// </summary>
    public abstract class BaseViewModel : INotifyPropertyChanged
    {
        private bool? _dialogResult;
        private string _windowTitle;

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual ImageSource ApplicationIcon => null;

        public virtual string WindowTitle
        {
            get => _windowTitle;
            set
            {
                _windowTitle = value;
                RaisePropertyChanged(nameof(WindowTitle));
            }
        }

        /// <summary>
        /// Set when the view model ran into an error, so the caller does not use its selection.
        /// </summary>
        public bool ErrorOccurred { get; set; }

        /// <summary>
        /// Setting a value closes the window bound to it.
        /// </summary>
        public bool? DialogResult
        {
            get => _dialogResult;
            set
            {
                _dialogResult = value;
                RaisePropertyChanged(nameof(DialogResult));
            }
        }

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
