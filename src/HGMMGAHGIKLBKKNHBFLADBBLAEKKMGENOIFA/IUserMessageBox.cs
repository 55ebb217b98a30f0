using System.Windows;

namespace HGMMGAHGIKLBKKNHBFLADBBLAEKKMGENOIFA
{
    /// <summary>
    /// Shows a message to the user and returns the button pressed.
    /// </summary>
    public interface IUserMessageBox
    {
        MessageBoxResult ShowMessage(string message, string language, MessageBoxButton button, MessageBoxImage image);
    }
}
