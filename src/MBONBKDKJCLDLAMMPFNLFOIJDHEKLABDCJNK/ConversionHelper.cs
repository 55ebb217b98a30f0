using System;
using System.Globalization;
using System.Threading;
using Melvemex.Shared.General.Exceptions;
using GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP;
using CALVARA;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// Summary description for ConversionHelper.
	/// </summary>
	public static class ConversionHelper
	{
		#region DateTime

		public static DateTime ToDateTime(string value)
		{
			try
			{
				// DateTime.Parse uses the current culture; any failure, null included, becomes
				// EDaltavoException carrying the input.
				return System.DateTime.Parse(value);
			}
			catch (Exception)
			{
				throw new EDaltavoException(1095500535, new object[]{ value });
			}
		}

		#endregion

		#region Double

		public static double ToDouble(string value)
		{
            // Each match of the replaced text becomes '.', then every '.' but the last is deleted,
            // so only the final one is the decimal point: for "1.234.5" the last dot is at index 5
            // and the loop removes the one at index 1, giving "1234.5". Walking backwards keeps
            // the indexes still to visit valid after each removal.
            string text = value.Replace(IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(3844), '.'.ToString());
            for (int i = text.LastIndexOf('.') - 1; i >= 0; i--)
            {
                if (text[i] == '.')
                {
                    text = text.Remove(i, 1);
                }
            }
            double result = 0.0;
			bool flag = false;
			NumberFormatInfo invariantNumberFormatInfo = ConversionHelper.CreateNumberFormatInfo();
			try
			{
				// NumberStyles.Any also accepts signs, exponents, parentheses, whitespace and
				// currency symbols.
				flag = System.Double.TryParse(text, System.Globalization.NumberStyles.Any, invariantNumberFormatInfo, out result);
			}
            catch (OverflowException ex)
            {
                throw ex;
            }
            if (!flag)
			{
				throw new EDaltavoException(1095500536, new object[]{ value });
			}
			return result;
		}

		public static double ToDouble(string value, double minimum, double maximum)
		{
			double num = ToDouble(value);
			// Both bounds are inclusive, so 1.0 with range 0..1 is accepted.
			if (num < minimum || num > maximum)
			{
				throw new EDaltavoException(1095500520, new object[]{ minimum, maximum });
			}
			return num;
		}

		public static double ToDouble(string value, int minimum, int maximum)
		{
			double num = ToDouble(value);
			// The integer bounds are widened to double before the inclusive comparison; only the
			// message code differs from the double overload.
			if (num < (double)minimum || num > (double)maximum)
			{
				throw new EDaltavoException(1095500519, new object[]{ minimum, maximum });
			}
			return num;
		}

		private static NumberFormatInfo CreateNumberFormatInfo()
		{
			// The new NumberFormatInfo starts from invariant settings, so '.' is always the
			// decimal point while the group separator follows the thread's culture in groups of
			// three.
			NumberFormatInfo numberFormatInfo = new NumberFormatInfo();
            numberFormatInfo.NumberDecimalSeparator = '.'.ToString();
            numberFormatInfo.CurrencyDecimalSeparator = numberFormatInfo.NumberDecimalSeparator;
			numberFormatInfo.NumberGroupSeparator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberGroupSeparator;
			numberFormatInfo.CurrencyGroupSeparator = numberFormatInfo.NumberGroupSeparator;
			numberFormatInfo.NumberGroupSizes = new int[]
			{
				3
			};
			numberFormatInfo.CurrencyGroupSizes = numberFormatInfo.NumberGroupSizes;
			return numberFormatInfo;
		}

		#endregion

		#region Int

		public static int ToInt(string value)
		{
			int num = 0;
			try
			{
				// Overflow propagates unchanged; format errors and null become EDaltavoException.
				num = int.Parse(value);
			}
			catch (OverflowException ex)
			{
				throw ex;
			}
			catch (Exception)
			{
				throw new EDaltavoException(1095500537, new object[]{ value });
			}
			return num;
		}

		public static int ToInt(string value, int minimum, int maximum)
		{
			int num = 0;
			try
			{
				num = int.Parse(value);
			}
			catch (OverflowException ex)
			{
				throw ex;
			}
			catch (Exception)
			{
				throw new EDaltavoException(1095500537, new object[]{ value });
			}
			// Checked only after a successful parse, so malformed input reports the parse error
			// rather than the bounds.
			if (num < minimum || num > maximum)
			{
				throw new EDaltavoException(1095500519, new object[]{ minimum, maximum });
			}
			return num;
		}

		#endregion

		#region To String

		public static string IntToString(int value, int minimum, int maximum)
		{
			if (value < minimum || value > maximum)
			{
				throw new EDaltavoException(1095500519, new object[]{ minimum, maximum });
			}
			return value.ToString();
		}

		public static string IntToString(int value)
		{
			return value.ToString();
		}

		public static string DoubleToString(double value)
		{
			return value.ToString();
		}

        public static string DoubleToString(double value, int decimals)
        {
            // Math.Round accepts only 0 to 15 digits and rounds midpoints to even, so 2.5 with 0
            // decimals gives "2".
            Require.Between(0, 15, decimals);
            return DoubleToString(System.Math.Round(value, decimals));
        }

        #endregion

        public static void CheckLength(string value, int minLength, int maxLength)
        {
            Require.NotNull(value);
            // The maximum is checked first, so if minLength exceeds maxLength a too-long value
            // reports the maximum; a minimum of 1 uses its own message code.
            if (value.Length > maxLength)
            {
                throw new EDaltavoException(1095500526, new object[] { maxLength });
            }
            if (value.Length < minLength)
            {
                throw new EDaltavoException((minLength == 1) ? 1095500522 : 1095500524, new object[] { minLength });
            }
        }

    }
}
