using System;
using System.Windows.Forms;
using Melvemex.Shared.General.BusinessLayer.Service;

namespace RVSCBLGeneral
{
    /// <summary>
    /// Reads a control's text as a date, a text of bounded length, an integer or a double within
    /// bounds. Each gives true and sets the value only when the text passes; else the value stays.
    /// </summary>
    public static class ControlTextReader
    {
        /// <summary>Date.</summary>
        public static bool TryReadDate(Control control, ref DateTime value)
        {
            if (!DateTime.TryParse(control.Text, out DateTime parsed))
            {
                return false;
            }
            value = parsed;
            return true;
        }

        /// <summary>Text of minSize to maxSize characters.</summary>
        public static bool TryReadText(Control control, int minSize, int maxSize, ref string value)
        {
            string text = control.Text;
            if (text.Length < minSize || text.Length > maxSize)
            {
                return false;
            }
            value = text;
            return true;
        }

        /// <summary>Integer from minimum to maximum.</summary>
        public static bool TryReadInteger(Control control, int minimum, int maximum, ref int value)
        {
            if (!int.TryParse(control.Text.Trim(), out int parsed) || parsed < minimum || parsed > maximum)
            {
                return false;
            }
            value = parsed;
            return true;
        }

        /// <summary>Double from minimum to maximum; comma and point both separate the decimals.</summary>
        public static bool TryReadDouble(Control control, double minimum, double maximum, ref double value)
        {
            double parsed;
            try
            {
                parsed = Conversion.StringToDouble(control.Text.Trim());
            }
            catch (Exception)
            {
                return false;
            }
            if (parsed < minimum || parsed > maximum)
            {
                return false;
            }
            value = parsed;
            return true;
        }
    }
}
