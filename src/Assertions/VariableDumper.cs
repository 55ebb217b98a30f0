using System;
using System.Globalization;

namespace Assertions
{
    /// <summary>
    /// Writes the variables a failed check was given (usually an anonymous object) as text.
    /// </summary>
    public static class VariableDumper
    {
        public static string Dump(object variables)
        {
            return Convert.ToString(variables, CultureInfo.InvariantCulture);
        }
    }
}
