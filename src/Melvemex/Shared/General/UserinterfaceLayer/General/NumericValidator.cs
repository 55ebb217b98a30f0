using System.Windows.Forms;
using MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK;

namespace Melvemex.Shared.General.UserinterfaceLayer.General
{
    /// <summary>
    /// The validation of the numeric input controls: EStabiNumericTextBox under the names these
    /// controls call.
    /// </summary>
    public class NumericValidator : EStabiNumericTextBox
    {
        public bool Validate(string text, ref ENumericComponentError error)
        {
            return ValidateEnteredInteger(text, ref error);
        }

        public bool IsValidValue(string text, ref ENumericComponentError error)
        {
            return ValidateEnteredInteger(text, ref error);
        }

        public void HandleKeyPress(KeyPressEventArgs e, int selectionStart, int selectionLength, string text)
        {
            ValidateKeyPressedInputValue(e, selectionStart, selectionLength, text);
        }
    }
}
