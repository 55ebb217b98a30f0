using System.Windows;

namespace MessageBoxes
{
    public interface IMessageBoxService
    {
        MessageBoxResult Show(string text, string caption, MessageBoxButton button);

        MessageBoxResult Show(string text, string caption, MessageBoxButton button, MessageBoxImage image);
    }
}
