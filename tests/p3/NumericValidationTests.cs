using System.Windows.Forms;
using MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK;
using Melvemex.Shared.General.UserinterfaceLayer.General;
using Xunit;

namespace Tests.P3
{
    public class NumericValidationTests
    {
        private static EStabiNumericTextBox DoubleField()
        {
            return new EStabiNumericTextBox { NumberType = EValidateType.Double, NumericPrecision = 2, MinimumValue = 0, MaximumValue = 10 };
        }

        [Fact]
        public void DoubleWithCommaIsTakenAndBoundsAreChecked()
        {
            EStabiNumericTextBox field = DoubleField();
            var error = ENumericComponentError.eNoError;
            Assert.True(field.ValidateEnteredInteger("2,5", ref error));
            Assert.Equal(2.5, field.DoubleValue);

            Assert.False(field.ValidateEnteredInteger("12", ref error));
            Assert.Equal(ENumericComponentError.eOutOfRange, error);
        }

        [Fact]
        public void TooManyDecimalsAndEmptyTextAreRefused()
        {
            EStabiNumericTextBox field = DoubleField();
            var error = ENumericComponentError.eNoError;
            Assert.False(field.ValidateEnteredInteger("1,234", ref error));
            Assert.Equal(ENumericComponentError.ePrecision, error);

            field.AllowEmptyValue = false;
            Assert.False(field.ValidateEnteredInteger("", ref error));
            Assert.Equal(ENumericComponentError.eEmptyValue, error);
        }

        [Fact]
        public void IntegerFieldBlocksALetterAsItIsTyped()
        {
            var field = new EStabiNumericTextBox { NumberType = EValidateType.Integer };
            var key = new KeyPressEventArgs('x');
            field.ValidateKeyPressedInputValue(key, 1, 0, "4");
            Assert.True(key.Handled);

            var digit = new KeyPressEventArgs('7');
            field.ValidateKeyPressedInputValue(digit, 1, 0, "4");
            Assert.False(digit.Handled);
        }
    }
}
