/*
 * Adds a multi-binding's source values as doubles, skipping unset sources; converting back throws
 * NotSupportedException.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Melvemex.Apps.PresentationFramework.Converters
{
    public class SumConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            double sum = 0;

            foreach (var value in values)
            {
                // Sources not yet resolved report UnsetValue, and skipping them keeps the sum from
                // failing, e.g. {2, UnsetValue, 3.5} gives 5.5.
                if (value == System.Windows.DependencyProperty.UnsetValue)
                    continue;
                sum += System.Convert.ToDouble(value);
            }

            return sum;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
