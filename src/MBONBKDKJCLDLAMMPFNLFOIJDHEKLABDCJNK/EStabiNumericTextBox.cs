/*
 * Validates numeric text entry for a text field as either an integer or a double, both one
 * keystroke at a time and as a whole entered value. ValidateKeyPressedInputValue filters single
 * key presses and sets KeyPressEventArgs.Handled to reject a key. ValidateEnteredInteger checks a
 * complete text for either type and, on success, stores the parsed number through SetIntegerValue
 * or SetDoubleValue. The configuration properties drive both paths and should be set before
 * validating. Failures are expressed as ENumericComponentError codes, which
 * GetNumericComponentErrorMessage turns into translated text shown through the
 * SFeldpruefungController singleton.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Melvemex.Shared.General.UserinterfaceLayer.General;
using MelveMex.CodeStyle.Resources;
using Melvemex.Shared.General.PresentationLayer.General;
using Melvemex.Shared.General.BusinessLayer.Service;
using Melvemex.Shared.General.Exceptions;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
    /// <summary>
    /// Stellt die Validierung für ein numerisches <see cref="TextEdit">Eingabefeld</see> bereit.
    /// </summary>
    /// <remarks>
    /// Die Klasse stellt Funktionen zur Validierung von Integer- und Double-Werten bereit. Die Funktionen lassen
    /// sich durch entsprechende Eigenschaften anpassen. Jede Eingabeüberprüfung generiert bei einem Fehler einen
    /// Warnhinweis am Eingabefeld.
    /// </remarks>
    public class EStabiNumericTextBox
    {
        private EValidateType _enNumerischerTyp;
        private int _intNumericPrecision;
        private bool _blnAllowNegativ;
        private bool _blnAllowEmptyValue;
        private double _dblMinimumValue;
        private double _dblMaximumValue;
        /// <summary>
        /// Last value stored by SetDoubleValue; it starts at 0 and keeps its value until the next
        /// successful parse.
        /// </summary>
        private double mintDblValue;
        /// <summary>
        /// Last value stored by SetIntegerValue; it starts at 0 and keeps its value until the next
        /// successful parse.
        /// </summary>
        private int mintIntValue;
        /// <summary>
        /// Legt den Typen des numerischen <see cref="TextEdit">Eingabefeldes</see> fest.
        /// </summary>
        public EValidateType NumberType
        {
            get { return _enNumerischerTyp; }
            set { _enNumerischerTyp = value; }
        }
        public int NumericPrecision
        {
            get { return _intNumericPrecision; }
            set
            {
                // The setter reads NumberType at the moment of assignment, so NumberType should be
                // set first. Assigning 0 always passes this check, but any nonzero value is
                // refused while the type is Integer.
                if (value!=0 && NumberType == EValidateType.Integer)
                {
                    // The resource key is handed to ShowMessage as it stands. After any rejected
                    // assignment the previously stored precision stays in effect.
                    ShowMessage("DorriZo.STextfeldRessource.DecimalNotReached");
                    return;
                }

                if (value < 0)
                {
                    ShowMessage("DorriZo.STextfeldRessource.DecimalNegative");
                    return;
                }

                // Allowed precision range is 0 to 15 inclusive, and the constructor default is 2.
                if (value > 15)
                {
                    ShowMessage("DorriZo.STextfeldRessource.DecimalReached");
                    return;
                }
                _intNumericPrecision = value;
            }
        }
        /// <summary>
        /// Legt fest, ob ein negativer Wert eingegeben werden kann.
        /// </summary>
        public bool AllowNegative
        {
            get { return _blnAllowNegativ; }
            set
            {
                if (!value)
                {
                    // The field still holds the old flag here, so Math.Max does the clamping
                    // rather than the MinimumValue setter. For example, bounds of -10 and -2 both
                    // become 0, which leaves only 0 in range.
                    MinimumValue = Math.Max(MinimumValue, 0);
                    MaximumValue = Math.Max(MaximumValue, 0);
                }

                _blnAllowNegativ = value;
            }
        }
        /// <summary>
        /// Legt fest, ob das <see cref="TextEdit">Eingabefeld</see> leer sein darf.
        /// </summary>
        public bool AllowEmptyValue
        {
            get { return _blnAllowEmptyValue; }
            set { _blnAllowEmptyValue = value; }
        }
        /// <summary>
        /// Der minimale zulässige Wert des <see cref="TextEdit">Eingabefeldes</see>.
        /// </summary>
        public double MinimumValue
        {
            get { return _dblMinimumValue; }
            set
            {
                // Negative minimums are raised to 0 while negatives are disallowed, so -3 becomes
                // 0. A positive minimum such as 5 is kept.
                if (!AllowNegative && value < 0)
                {
                    value = 0;
                }
                _dblMinimumValue = value;
            }
        }
        /// <summary>
        /// Der maximale zulässige Wert des <see cref="TextEdit">Eingabefeldes</see>.
        /// </summary>
        public double MaximumValue
        {
            get { return _dblMaximumValue; }
            // No clamping or ordering check is done against MinimumValue here.
            set { _dblMaximumValue = value; }
        }
        /// <summary>
        /// Der numerische Wert des <see cref="TextEdit">Eingabefeldes</see>.
        /// </summary>
        public double DoubleValue
        {
            get { return mintDblValue; }
        }
        public int IntegerValue
        {
            get { return mintIntValue; }
        }
        /// <summary>
        /// Setzt den nummerischen Wert des Eingabefeldes
        /// </summary>
        public void SetDoubleValue(string strText)
        {
            // Surrounding whitespace is removed before the lone-minus check and before conversion.
            var strValue = strText.Trim();
            if (strValue.Length == 1)
            {
                // A lone "-" is treated as an unfinished entry and stored as the nearest
                // non-negative value in range. With MinimumValue -5 it stores 0, and with
                // MinimumValue 3 it stores 3, so the later bounds check in ValidateEnteredInteger
                // passes.
                if (strValue.Equals('-'.ToString()))
                {
                    var dblValue = Math.Max(MinimumValue, 0);
                    mintDblValue = dblValue;
                    return;
                }
            }
            mintDblValue = Conversion.StringToDouble(strValue);
        }
        /// <summary>
        /// Setzt den nummerischen ganzzahligen Wert des Eingabefeldes
        /// </summary>
        public void SetIntegerValue(string strText)
        {
            StabiAssert.True(NumberType == EValidateType.Integer);
            var strValue = strText.Trim();
            if (strValue.Length == 1)
            {
                if (strValue.Equals('-'.ToString()))
                {
                    // Convert.ToInt32 rounds half to even, so a minimum of 2.5 yields 2. It throws
                    // OverflowException outside the int range, which ValidateEnteredInteger
                    // reports as eOverFlow.
                    var intValue = Convert.ToInt32(Math.Max(MinimumValue, 0));
                    mintIntValue = intValue;
                    return;
                }
            }
            mintIntValue = Conversion.StringToInt(strValue);
        }
        /// <summary>
        /// Zeigt am Eingabefeld einen Hinweis mit der angegebenen Meldung an.
        /// </summary>
        /// <param name="strMessage">Hinweis-Text</param>
        public void ShowMessage(string strMessage)
        {
            // Messages are routed through the controller singleton rather than drawn by this
            // class.
            SFeldpruefungController.GetInstance().DisplayValidationMessage(strMessage);
        }
        /// <summary>
        /// Zeigt am Eingabefeld einen Hinweis mit der angegebenen Meldung des angegebenen Fehlertypes an.
        /// </summary>
        public void ShowMessage(ENumericComponentError enNumericTextEditError, string strText)
        {
            string strMessage = GetNumericComponentErrorMessage(enNumericTextEditError, strText);
            ShowMessage(strMessage);
        }
        /// <summary>
        /// Returns the translated message for an error code, using strText as the offending input
        /// where the text takes one. eGeneral yields an empty string when NumberType is neither
        /// Integer nor Double, and unlisted codes such as eNoError also yield an empty string.
        /// </summary>
        public string GetNumericComponentErrorMessage(ENumericComponentError enFehler, string strText)
        {
            string strErrorMessage = string.Empty;
            switch (enFehler)
            {
                case ENumericComponentError.eGeneral:
                    {
                        if (NumberType == EValidateType.Integer)
                        {
                            strErrorMessage = StabiTranslateResource.f("DorriZo.STextfeldRessource.IncorrectInteger", strText);
                        }
                        else if (NumberType == EValidateType.Double)
                        {
                            strErrorMessage = StabiTranslateResource.f("DorriZo.STextfeldRessource.IncorrectDouble", strText);
                        }
                        break;
                    }
                case ENumericComponentError.eAllowNegative:
                    {
                        strErrorMessage = StabiTranslateResource.f("DorriZo.STextfeldRessource.NoNegative");
                        break;
                    }
                case ENumericComponentError.ePrecision:
                    {
                        strErrorMessage = StabiTranslateResource.f("DorriZo.STextfeldRessource.InvalidValue", strText, NumericPrecision);
                        break;
                    }
                case ENumericComponentError.eOutOfRange:
                    {
                        strErrorMessage = GetOutOfRangeMessage();
                        break;
                    }
                case ENumericComponentError.eInvalidDecimalSeparators:
                    {
                        strErrorMessage = StabiTranslateResource.f("DorriZo.STextfeldRessource.IncorrectDouble", strText);
                        break;
                    }
                case ENumericComponentError.eEmptyValue:
                    {
                        strErrorMessage = StabiTranslateResource.f("DorriZo.STextfeldRessource.EmptyValue");
                        break;
                    }
                case ENumericComponentError.eTooLarge:
                    {
                        // The 20 matches the trimmed-length limit checked in
                        // ValidateEnteredInteger.
                        strErrorMessage = StabiTranslateResource.f("DorriZo.STextfeldRessource.NumericValueToLarge", (20.ToString()));
                        break;
                    }
                case ENumericComponentError.eOverFlow:
                    {
                        strErrorMessage = StabiTranslateResource.f("DorriZo.STextfeldRessource.NumericValueToLargeForType", strText);
                        break;
                    }
                case ENumericComponentError.eNotInteger:
                    {
                        strErrorMessage = StabiTranslateResource.f("DorriZo.STextfeldRessource.DecimalNotReachedText", strText);
                        break;
                    }
                default:
                    strErrorMessage = string.Empty;
                    break;
            }
            return strErrorMessage;
        }
        /// <summary>
        /// Liefert den richtigen Fehlertext bzgl. dem angegebenen minimal und maximal erlaubten Zahl-Wert sowie der
        /// gewählten Precision.
        /// </summary>
        /// <returns>String der einen Fehlerstring wiedergibt</returns>
        public string GetOutOfRangeMessage()
        {
            string strErrorMessage = string.Empty;
            // A bound counts as specified unless it equals the double extreme. With the
            // constructor defaults of int.MinValue and int.MaxValue both flags are true, so the
            // combined message is chosen. If neither bound is specified, the result is empty.
            bool blnMinimumSpecified = MinimumValue != double.MinValue;
            bool blnMaximumSpecified = MaximumValue != double.MaxValue;
            if (NumberType == EValidateType.Integer)
            {
                // Math.Round rounds half to even, so a maximum of 2.5 is shown as 2 and 3.5 as 4.
                var intMaxValue = (int)Math.Round(MaximumValue);
                var intMinValue = (int)Math.Round(MinimumValue);

                if (blnMinimumSpecified && !blnMaximumSpecified)
                {
                    strErrorMessage = StabiTranslateResource.f("DorriZo.STextfeldRessource.NumericLargerThan20", intMinValue);
                }
                else if (!blnMinimumSpecified && blnMaximumSpecified)
                {
                    strErrorMessage = StabiTranslateResource.f("DorriZo.STextfeldRessource.NumericSmallerThan20", intMaxValue);
                }
                else if (blnMinimumSpecified && blnMaximumSpecified)
                {
                    strErrorMessage = StabiTranslateResource.f("DorriZo.STextfeldRessource.NumericLargerThenOrSmallerThan20", intMinValue, intMaxValue);
                }
            }
            else if (NumberType == EValidateType.Double)
            {
                if (blnMinimumSpecified && !blnMaximumSpecified)
                {
                    // The one-sided double messages also pass NumericPrecision, but the two-sided
                    // message passes only the two bounds.
                    strErrorMessage = StabiTranslateResource.f("DorriZo.STextfeldRessource.NumericLargerThanDecimal", (MinimumValue), (NumericPrecision));
                }
                else if (!blnMinimumSpecified && blnMaximumSpecified)
                {
                    strErrorMessage = StabiTranslateResource.f("DorriZo.STextfeldRessource.NumericSmallerThanDecimal", (MaximumValue), (NumericPrecision));
                }
                else if (blnMinimumSpecified && blnMaximumSpecified)
                {
                    strErrorMessage = StabiTranslateResource.f("DorriZo.STextfeldRessource.NumericLargerThenOrSmallerThanBoundsDecimal", (MinimumValue), (MaximumValue));
                }
            }
            return strErrorMessage;
        }
        /// <summary>
        /// Prueft den eingegebenen Wert des Eingabefeldes.
        /// </summary>
        public void ValidateKeyPressedInputValue(KeyPressEventArgs inputEvent, int intSelectStart, int intSelectLength, string strText)
        {
            // The key is first checked on its own by the type-specific character check. For
            // doubles the text that would result is then checked for separators and precision.
            // Setting Handled to true suppresses the key. If NumberType is neither Integer nor
            // Double, blnInputOk stays false and the key is suppressed without a message.
            try
            {
                var blnInputOk = false;
                ENumericComponentError enError = ENumericComponentError.eNoError;
                if (NumberType == EValidateType.Integer)
                {
                    blnInputOk = ValidateInputChar(inputEvent.KeyChar, ref enError, intSelectStart);
                }
                else if (NumberType == EValidateType.Double)
                {
                    blnInputOk = ValidateInputCharDouble(inputEvent.KeyChar, ref enError, intSelectStart);
                }

                if (blnInputOk)
                {
                    if (NumberType == EValidateType.Double)
                    {
                        // Pruefung nach Komma
                        if (inputEvent.KeyChar == 8) // Bei Backspace ist alles okay
                        {
                            // Backspace only removes characters, so it cannot break separator or
                            // precision rules.
                            inputEvent.Handled = false;
                        }
                        else
                        {
                            var strVor = strText.Substring(0, intSelectStart);
                            var strNach = strText.Substring(intSelectStart + intSelectLength);
                            // The selection is replaced by the typed character. For example, text
                            // "1,23" with the caret at 4, no selection and key '4' gives "1,234".
                            // That has precision 3, which fails against the default precision 2.
                            var strInput = strVor + inputEvent.KeyChar + strNach;
                            if (!ValidateNumericPart(strInput, ref enError))
                            {
                                blnInputOk = false;
                                inputEvent.Handled = true;
                            }
                        }
                    }
                    else
                    {
                        inputEvent.Handled = false;
                    }
                }

                if (!blnInputOk)
                {
                    // Only sign and precision errors produce a message, built from the text the
                    // key would have produced. Other rejected keys are suppressed silently.
                    if (enError == ENumericComponentError.eAllowNegative || enError == ENumericComponentError.ePrecision)
                    {
                        string strVor = strText.Substring(0, intSelectStart);
                        string strNach = strText.Substring(intSelectStart + intSelectLength);
                        string wholeText = strVor + inputEvent.KeyChar + strNach;
                        ShowMessage(enError, wholeText);
                    }
                    // BEi allen Fehlern das Handled setzen, nur bei den o.g. wird jedoch der Fehlertext angezeigt.
                    inputEvent.Handled = true;
                }
            }
            catch (EStabiException ex)
            {
                // An EStabiException raised during validation is shown as its message text and the
                // key is suppressed.
                ShowMessage(ex.Message);
                inputEvent.Handled = true;
            }
        }
        /// <summary>
        /// Prueft den eingegebenen Wert nach bestimmten Regelungen.
        /// </summary>
        public bool ValidateEnteredInteger(string strText, ref ENumericComponentError enError)
        {
            // Validates a complete entry for both number types despite the name. The checks run in
            // order: length, emptiness, then the format of the integer or double part, storing the
            // parsed value, then sign, precision and bounds. The first failure sets enError and
            // the later steps are skipped.
            var blnStatus = true;
            var strValue = strText.Trim();
            try
            {
                // Pruefung auf Längenfehler
                if (strValue.Length > 20)
                {
                    enError = ENumericComponentError.eTooLarge;
                    blnStatus = false;
                }
                // Pruefung auf Leerwert
                else if (strValue.Length == 0 && !AllowEmptyValue)
                {
                    enError = ENumericComponentError.eEmptyValue;
                    blnStatus = false;
                }
                else if (strValue.Length > 0 && !strValue.Equals(StabiTranslateResource.f("DorriZo.STextfeldRessource.DecimalSeparator")))
                {
                    // 1. Teil Integer
                    if (NumberType == EValidateType.Integer)
                    {
                        if (ValidateIntegerPart(strValue, ref enError))
                        {
                            try
                            {
                                SetIntegerValue(strValue);
                            }
                            catch (Exception e)
                            {
                                throw e;
                            }
                        }
                        else
                        {
                            blnStatus = false;
                        }
                    }
                    // 2. Teil Double
                    else if (NumberType == EValidateType.Double)
                    {
                        // Vaidate Doubel nach Punkt oder Komma
                        if (ValidateNumericPart(strValue, ref enError))
                        {
                            try
                            {
                                SetDoubleValue(strValue);
                            }
                            catch (Exception e)
                            {
                                throw e;
                            }
                        }
                        else
                        {
                            blnStatus = false;
                        }
                    }
                    // 3. Generelle Pruefungen
                    if (blnStatus && !AllowNegative)
                    {
                        // Both stored values are tested. The one belonging to the other number
                        // type keeps whatever an earlier call stored, or 0 if it was never set.
                        if (IntegerValue < 0 || DoubleValue < 0)
                        {
                            blnStatus = false;
                            enError = ENumericComponentError.eAllowNegative;
                        }
                    }
                    // This repeats the precision check done by ValidateNumericPart, using the same
                    // GetPrecision count.
                    if (blnStatus && NumberType == EValidateType.Double && GetPrecision(strValue) > NumericPrecision)
                    {
                        blnStatus = false;
                        enError = ENumericComponentError.ePrecision;
                    }
                    // 4. Bound Check
                    if (blnStatus)
                    {
                        double dblValue = 0;
                        if (NumberType == EValidateType.Integer)
                        {
                            dblValue = IntegerValue;
                        }
                        else if (NumberType == EValidateType.Double)
                        {
                            dblValue = DoubleValue;
                        }
                        // Bounds are inclusive, so with MinimumValue 0 and MaximumValue 10 both 0
                        // and 10 pass and 10.5 fails as eOutOfRange.
                        if (dblValue < MinimumValue || dblValue > MaximumValue)
                        {
                            blnStatus = false;
                            enError = ENumericComponentError.eOutOfRange;
                        }
                    }
                }
            }
            catch (OverflowException)
            {
                blnStatus = false;
                enError = ENumericComponentError.eOverFlow;
            }
            catch (EStabiException)
            {
                blnStatus = false;
                enError = ENumericComponentError.eGeneral;
            }
            return blnStatus;
        }
        /// <summary>
        /// Gibt die Anzahl der Nachkommastellen eines ddouble-Wertes zurueck
        /// </summary>
        private int GetPrecision(string strValue)
        {
            // Counts the characters after the later of the first ',' and the first '.'. For
            // example, "12,345" has its comma at index 2, so the count is 6 - 3 = 3. "1.2,34" uses
            // the comma at index 3 and gives 2. Text without a separator gives 0.
            int precision = 0;
            var str = strValue.Trim();
            int intPosKomma = str.IndexOf(',');
            int intPosPunkt = str.IndexOf('.');

            int intPosDecimalDel = Math.Max(intPosKomma, intPosPunkt);
            if (intPosDecimalDel > -1)
            {
                precision = str.Length - (intPosDecimalDel + 1);
            }
            return precision;
        }
        /// <summary>
        /// Ueberprueft den eingegebenen Werte ob es ein Integer Wert ist. Wenn es kein Integer Wert ist, wird false
        /// zurueckgegeben.
        /// </summary>
        private bool ValidateIntegerPart(string strValue, ref ENumericComponentError enError)
        {
            var blnStatus = true;
            // enError is reset on every call, so an earlier code is overwritten even when the
            // check passes.
            enError = ENumericComponentError.eNoError;
            // Any '.' or ',' makes the text a non-integer, for example "12,0".
            if (GetSeperatorCount(strValue) > 0)
            {
                enError = ENumericComponentError.eNotInteger;
                blnStatus = false;
            }
            return blnStatus;
        }
        /// <summary>
        /// Pruefung des eingegeben Wertes, ob es ein double ist, ob nach dem Double ein Komma oder Punkt ist.
        /// </summary>
        private bool ValidateNumericPart(string strValue, ref ENumericComponentError enError)
        {
            var blnStatus = true;
            enError = ENumericComponentError.eNoError;
            // Get Count of Doubleseperator inside EntryField e.g. "22,32" okay. "22,33,44" nicht okay!
            if (GetSeperatorCount(strValue) > 1)
            {
                enError = ENumericComponentError.eInvalidDecimalSeparators;
                blnStatus = false;
            }
            else if (GetPrecision(strValue) > NumericPrecision)
            {
                enError = ENumericComponentError.ePrecision;
                blnStatus = false;
            }
            return blnStatus;
        }
        /// <summary>
        /// Ueberprueft die Anzahl von Punkt bzw. Komma "."bzw. "," im eingegeben Wert.
        /// </summary>
        /// <returns>Anzahl von Punkt bzw. Komma als int</returns>
        private int GetSeperatorCount(string strValue)
        {
            // Counting stops at the second separator, so the result is only ever 0, 1 or 2.
            // Callers compare only against 0 and 1.
            var intCountSeperators = 0;
            for (int i = 0; i < strValue.Length; i++)
            {
                if (strValue[i] == '.' || strValue[i] == ',')
                {
                    intCountSeperators++;
                    if (intCountSeperators > 1)
                    {
                        break;
                    }
                }
            }
            return intCountSeperators;
        }
        /// <summary>
        /// Prueft, ob das Minus-Zeichen an der Eingabeposition akzeptiert wird: nur am Anfang und nur, wenn
        /// negative Zahlen erlaubt sind.
        /// </summary>
        bool ValidateMinus(ref ENumericComponentError enError, int intPosition)
        {
            bool blnStatus = true;
            // The position is the selection start, so a minus is accepted only when inserted at
            // index 0. Position is checked before sign permission, so a misplaced minus reports
            // eGeneral, which ValidateKeyPressedInputValue does not display.
            if (intPosition > 0)
            {
                enError = ENumericComponentError.eGeneral;
                blnStatus = false;
            }
            else if (!AllowNegative)
            {
                enError = ENumericComponentError.eAllowNegative;
                blnStatus = false;
            }
            return blnStatus;
        }
        /// <summary>
        /// Ueberprueft die Eingabe (von tastendruck) bzgl. Integer
        /// </summary>
        bool ValidateInputChar(char chrValue, ref ENumericComponentError enError, int intSelectStart)
        {
            // Only backspace (code 8), digits and '-' pass. Char.IsDigit also accepts other
            // Unicode decimal digits. Separators are excluded here, so a typed ',' or '.' fails as
            // eGeneral.
            bool blnStatus = chrValue == 8 || Char.IsDigit(chrValue) || chrValue == '-';
            if (!blnStatus)
            {
                enError = ENumericComponentError.eGeneral;
            }
            else
            {
                if (blnStatus)
                {
                    if (chrValue == ',' || chrValue == '.')
                    {
                        enError = ENumericComponentError.eGeneral;
                        blnStatus = false;
                    }
                    else
                    {
                        // Minus Zeichen wuerde auch hier gehandled werden.
                        if (chrValue == '-')
                        {
                            blnStatus = ValidateMinus(ref enError, intSelectStart);
                        }
                    }
                }
            }
            return blnStatus;
        }
        /// <summary>
        /// Ueberprueft die Eingabe (von tastendruck) bzgl. Double
        /// </summary>
        bool ValidateInputCharDouble(char chrValue, ref ENumericComponentError enError, int intSelectStart)
        {
            // Statusrückgabe
            var blnStatus = chrValue == 8 || Char.IsDigit(chrValue) || chrValue == '-' || chrValue == ',' || chrValue == '.';
            // Separators are accepted here character by character. ValidateKeyPressedInputValue
            // then rejects a second separator or an excess of decimals when it checks the
            // resulting text.
            if (!blnStatus)
            {
                enError = ENumericComponentError.eGeneral;
            }
            // Weitere spezielle Fehler Prüfung
            else if (blnStatus)
            {
                if (chrValue == '-')
                {
                    blnStatus = ValidateMinus(ref enError, intSelectStart);
                }
            }
            return blnStatus;
        }
        public EStabiNumericTextBox()
            : base()
        {
            // Defaults are precision 2, negatives and empty input allowed, and the int range as
            // bounds. The fields are written directly, so the property setters' checks and
            // messages do not run here.
            _intNumericPrecision = 2;
            _blnAllowNegativ = true;
            _blnAllowEmptyValue = true;
            _dblMinimumValue = int.MinValue;
            _dblMaximumValue = int.MaxValue;
        }
    }
}
