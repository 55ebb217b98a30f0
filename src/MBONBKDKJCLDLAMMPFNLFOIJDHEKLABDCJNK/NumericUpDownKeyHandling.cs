/*
 * Wraps a NumericUpDown so that typed text is checked against the control's range as it changes,
 * not only when focus leaves. Each text change is parsed as hexadecimal or as a culture-aware
 * decimal, depending on the Hexadecimal setting. Blank text falls back to Minimum, and a parsed
 * number outside Minimum..Maximum is clamped to that bound, with the caret moved after the new
 * value. TextValueChanged is raised for blank or parseable text and is not raised while the text
 * cannot be parsed.
 */
namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;

    [ToolboxItem(true)]
    [ToolboxBitmap(@".\NumericUpdownKeyHandling.bmp")]
    public class NumericUpDownKeyHandling : System.Windows.Forms.NumericUpDown
    {
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public event EventHandler ValueEdited;

        public event EventHandler TextValueChanged;

        public NumericUpDownKeyHandling()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }

        /// <summary>
        /// Returns null on any parse failure, so callers can tell "not a number yet" apart from a
        /// real zero. In hexadecimal mode "FF" gives 255. In decimal mode thousands separators,
        /// parentheses and exponents are accepted, so "(5)" gives -5 and "1e3" gives 1000.
        /// </summary>
        private decimal? ParseText()
        {
            decimal num = 0m;
            if (Hexadecimal)
            {
                int num2 = 0;
                if (!int.TryParse(Text, NumberStyles.HexNumber, CultureInfo.CurrentCulture, out num2))
                {
                    return null;
                }

                num = num2;
            }
            else
            {
                var styles = NumberStyles.Number | NumberStyles.AllowParentheses | NumberStyles.AllowExponent;
                if (!decimal.TryParse(Text, styles, CultureInfo.CurrentCulture, out num))
                {
                    return null;
                }
            }

            return num;
        }

        protected override void OnTextChanged(EventArgs a)
        {
            base.OnTextChanged(a);
            // Whitespace-only text counts as empty and resets Value to Minimum.
            if (Text.Trim().Length == 0)
            {
                Value = Minimum;
                int length = Value.ToString().Length;
                // Places the caret after the default string of Value with nothing selected, so
                // typing continues at the end.
                Select(length, 0);
                OnTextValueChanged();
            }
            else
            {
                decimal? num = ParseText();
                if (num.HasValue)
                {
                    decimal? num2 = num;
                    decimal minimum = Minimum;
                    // Clamps out-of-range input. With Minimum 0 and Maximum 100, typing "150" sets
                    // Value to 100 and puts the caret at position 3.
                    if (num2.GetValueOrDefault() < minimum && num2.HasValue)
                    {
                        Value = Minimum;
                        int length = Value.ToString().Length;
                        Select(length, 0);
                    }
                    else
                    {
                        num2 = num;
                        decimal maximum = Maximum;
                        if (num2.GetValueOrDefault() > maximum && num2.HasValue)
                        {
                            Value = Maximum;
                            int length = Value.ToString().Length;
                            Select(length, 0);
                        }
                    }

                    // Raised for both in-range and clamped numbers. Unparseable text such as "1-"
                    // raises nothing.
                    OnTextValueChanged();
                }
            }
        }

        protected virtual void OnTextValueChanged()
        {
            var handler = TextValueChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
