/*
 * Hands a PasswordBox's SecurePassword to a binding target; converting back throws
 * NotSupportedException.
 */
using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;

namespace Melvemex.Apps.PresentationFramework.Converters
{
    // Converter to get PasswordBox's password in MVVM
    public class PasswordBoxConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Ignores the bound value; the box must be the converter parameter, otherwise the
            // result is null.
            return (parameter as PasswordBox)?.SecurePassword;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
    
    
}
