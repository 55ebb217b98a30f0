/*
 * Expands printf-like placeholders in a format string: each '%' followed by optional width and
 * precision digits, a type letter and an optional single parameter digit is replaced by text built
 * from the Parameters array. Format scans left to right, picks a helper by the type letter, and
 * splices that helper's result into its working copy. The numeric helpers share FormatNumber,
 * which builds a composite .NET format item. Key placeholders are translated through
 * Translator.Instance with the dictionary name given to the constructor. Parameters is read for
 * each recognized placeholder, so it has to be assigned before Format runs on text that contains
 * one.
 */
using System;

namespace Melvemex.Shared.ALTL.General
{
        public class MessageFormatter
        {
                /// <summary>
                /// Template with the placeholders; Format works on a copy, so the same template can
                /// be formatted again with new Parameters.
                /// </summary>
                private readonly string format;

                /// <summary>
                /// Dictionary name passed to every translation made for a 'k' placeholder.
                /// </summary>
                private readonly string dictionaryName;

                /// <summary>
                /// Values referenced by placeholders, numbered from one: parameter 1 is element 0.
                /// </summary>
                private object[] parameters;

                public MessageFormatter(string format, string dictionaryName)
                {
                        this.format = format;
                        this.dictionaryName = dictionaryName;
                }

                public object[] Parameters
                {
                        get
                        {
                                return parameters;
                        }
                        set
                        {
                                parameters = value;
                        }
                }

                /// <summary>
                /// Uses FallBack.Yes for key placeholders; the overload below lets the caller
                /// choose.
                /// </summary>
                public string Format()
                {
                        return Format(Melvemex.Shared.General.LanguageSystem.FallBack.Yes);
                }

                /// <summary>
                /// After each replacement the scan resumes just past the inserted text, so a '%'
                /// that comes from a parameter value is not expanded again.
                /// </summary>
                public string Format(Melvemex.Shared.General.LanguageSystem.FallBack fallBack)
                {
                        string text = format;
                        // Counts every '%' examined, recognized or not, and supplies the implicit
                        // parameter number, so "%s and %s" uses parameters 1 and 2.
                        int count = 0;
                        if (!string.IsNullOrEmpty(text))
                        {
                                int position = text.IndexOf('%');
                                // A '%' in the last character has nothing after it, so it ends the
                                // scan and stays in the output.
                                while (position >= 0 && position < text.Length - 1)
                                {
                                        count++;
                                        int end = position + 1;
                                        // Collects width and precision, e.g. "5.2" in "%5.2f".
                                        while (end < text.Length && (char.IsDigit(text[end]) || text[end].Equals('.')))
                                        {
                                                end++;
                                        }
                                        string formatSpec = text.Substring(position + 1, end - (position + 1));
                                        int fIndex = 0;
                                        fIndex = formatSpec.IndexOf('f');
                                        if (fIndex > -1)
                                        {
                                                formatSpec = formatSpec.Remove(fIndex, 1);
                                                if (formatSpec.Length == 0)
                                                {
                                                        formatSpec = "F1";
                                                }
                                        }
                                        // When digits run to the end of the text, as in "%12", no
                                        // type letter follows and typeChar stays '\0', so that
                                        // text is left as is.
                                        char typeChar = '\0';
                                        if (end < text.Length)
                                        {
                                                typeChar = text[end++];
                                        }
                                        int parameterIndex = -1;
                                        // Only one digit is read as an explicit parameter number,
                                        // so "%s12" takes parameter 1 and leaves "2" as literal
                                        // text.
                                        if (end < text.Length && char.IsDigit(text[end]))
                                        {
                                                parameterIndex = int.Parse(text.Substring(end, 1));
                                                end++;
                                        }
                                        if (parameterIndex == -1)
                                        {
                                                parameterIndex = count;
                                        }
                                        // Length of the whole placeholder, e.g. 6 for "%5.2f1".
                                        int length = end - position;
                                        string replacement = string.Empty;
                                        // Lower-casing makes the letters case-insensitive; 'e' is
                                        // formatted like 'f', and 'x' and 'X' both give upper-case
                                        // hex digits because FormatNumber is always given 'X'.
                                        switch (char.ToLower(typeChar))
                                        {
                                                case 's':
                                                        replacement = FormatString(parameterIndex);
                                                        break;
                                                case 'k':
                                                        replacement = FormatKey(parameterIndex, fallBack);
                                                        break;
                                                case 'x':
                                                        replacement = FormatHexadecimal(parameterIndex, formatSpec);
                                                        break;
                                                case 'd':
                                                case 'u':
                                                        replacement = FormatDecimal(parameterIndex, formatSpec);
                                                        break;
                                                case 'e':
                                                case 'f':
                                                        replacement = FormatFixedPoint(parameterIndex, formatSpec);
                                                        break;
                                        }
                                        // Only a recognized letter replaces the span; otherwise
                                        // the '%' and what follows stay, and the scan moves one
                                        // character on, so in "%%" the second '%' is examined next
                                        // and also counted.
                                        if ("dDuUdDkKsSxXeEfF".IndexOf(char.ToLower(typeChar)) > -1)
                                        {
                                                text = text.Substring(0, position) + replacement + text.Substring(position + length);
                                                position += replacement.Length;
                                        }
                                        else
                                        {
                                                position++;
                                        }
                                        // IndexOf receives position before the increment, and its
                                        // result then overwrites position.
                                        position = text.IndexOf('%', position++);
                                }
                        }
                        return text;
                }

                /// <summary>
                /// Maps a one-based index into Parameters; an index past the end gives null, which
                /// every formatter turns into an empty string.
                /// </summary>
                private object GetParameter(int parameterIndex)
                {
                        object result = null;
                        if (parameterIndex - 1 < Parameters.Length)
                        {
                                result = Parameters[parameterIndex - 1];
                        }
                        return result;
                }

                /// <summary>
                /// With 'D' the precision is the minimum number of digits, so "%3.2d" with 7 builds
                /// "{0,3:D2}" and gives " 07".
                /// </summary>
                private string FormatDecimal(int parameterIndex, string formatSpec)
                {
                        return FormatNumber(parameterIndex, formatSpec, 'D');
                }

                private string FormatNumber(int parameterIndex, string formatSpec, char formatChar)
                {
                        object parameter = GetParameter(parameterIndex);
                        string result = string.Empty;
                        if (parameter != null)
                        {
                                // The width before the dot pads on the left and the precision
                                // after it follows the letter, so "3.2" and 'F' give "{0,3:F2}".
                                int dot = formatSpec.IndexOf('.');
                                string width = dot > -1 ? formatSpec.Substring(0, dot) : formatSpec;
                                string precision = dot > -1 ? formatSpec.Substring(dot + 1) : string.Empty;
                                // With no digits the item is just "{0:X}" or "{0:D}", so 255 under
                                // "%x" gives "FF".
                                result = string.Format("{0" + (width.Length > 0 ? "," + width : string.Empty) + ":" + formatChar + precision + "}", parameter);
                        }
                        return result;
                }

                /// <summary>
                /// Both 'e' and 'f' come here, so "%.3e" with 2.5 gives "2.500" in fixed-point
                /// rather than exponential form.
                /// </summary>
                private string FormatFixedPoint(int parameterIndex, string formatSpec)
                {
                        return FormatNumber(parameterIndex, formatSpec, 'F');
                }

                /// <summary>
                /// Translates an int or a string parameter; a value of any other type leaves result
                /// empty and so returns the invalid marker.
                /// </summary>
                private string FormatKey(int parameterIndex, Melvemex.Shared.General.LanguageSystem.FallBack fallBack)
                {
                        string result = string.Empty;
                        object parameter = GetParameter(parameterIndex);
                        if (parameter != null)
                        {
                                // A translation that throws is reported inline as
                                // "#(Invalid)=>value<=#" instead of ending Format.
                                try
                                {
                                        switch (parameter)
                                        {
                                                case int value:
                                                        result = Translator.Instance.Translate(value, dictionaryName, fallBack);
                                                        break;
                                                case string text:
                                                        result = Translator.Instance.Translate(text, dictionaryName, fallBack);
                                                        break;
                                        }
                                }
                                catch
                                {
                                        return "#(Invalid)=>" + parameter.ToString() + "<=#";
                                }
                                // An empty translation is marked the same way, e.g. key 42
                                // translating to an empty string becomes "#(Invalid)=>42<=#".
                                if (string.IsNullOrEmpty(result))
                                {
                                        return "#(Invalid)=>" + parameter.ToString() + "<=#";
                                }
                                return result;
                        }
                        // A missing parameter gives empty text, not the marker.
                        return string.Empty;
                }

                private string FormatString(int parameterIndex)
                {
                        object parameter = GetParameter(parameterIndex);
                        string result = string.Empty;
                        if (parameter != null)
                        {
                                // Uses the value's own ToString, so width digits such as in "%5s"
                                // are parsed but not applied.
                                result = parameter.ToString();
                        }
                        return result;
                }

                /// <summary>
                /// "%4x" with 255 builds "{0,4:X}" and gives "  FF".
                /// </summary>
                private string FormatHexadecimal(int parameterIndex, string formatSpec)
                {
                        return FormatNumber(parameterIndex, formatSpec, 'X');
                }

        }
}
