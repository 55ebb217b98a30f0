/*
 * A WPF binding rule that accepts only whole numbers from -10000 to 10000 inclusive.
 */
using System;
using System.Globalization;
using System.Windows.Controls;

namespace Melvemex.SwitchRangeConfigurator.Client.DorriZo.UL.Validations
{
    public class AddExtensionsValidation : ValidationRule
    {
        public AddExtensionsValidation()
        {
            RuntimeSupport.RuntimeInitializer.Initialize();
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // The translated message is attached to every result, but WPF shows it only when
            // IsValid returns false.
            return new ValidationResult((IsValid(value)),
                                        Localization.Translator.GetText(1397882907));
        }

        private bool IsValid(object value)
        {
            int number;
            // A null value becomes an empty string and fails to parse. "10000" passes, while
            // "10001" and "2.5" fail. Parsing uses the current culture, not cultureInfo.
            return int.TryParse((Convert.ToString(value)), out number)
                   && number >= -10000
                   && ! (number > 10000);
        }
    }
}
