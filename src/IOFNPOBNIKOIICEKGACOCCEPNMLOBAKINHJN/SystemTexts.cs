/*
 * Static helpers turn a numeric message code or a string key, plus up to five display parameters,
 * into text, and show that text in dialogs. Each text lookup goes either through
 * ParameterLookupImplementation.MessageOutputParameters or through the object returned by
 * SharedTranslator.GetInstance(). The lookup's bool result is collapsed into the text on success
 * and an empty string on failure, so callers never see the failure flag. The params-array
 * overloads first pass through SplitParameters, which fills five fixed slots. The dialog overloads
 * then resolve the text with GetText and pass the string to the matching string overload, which
 * forwards it to EOMLIOCAKMFPLIJIOFOBFCOKDMLPIKMNKHHA.
 */
using Melvemex.Shared.General.LanguageSystem;
using System.Net.Http;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace IOFNPOBNIKOIICEKGACOCCEPNMLOBAKINHJN
{
    //Hilfsklasse für den dynamsichen Aufruf der Systemtexte ohne Vorkompilierer
    public class SystemTexts
    {
        /// <summary>
        /// Builds a MessageOutputParameters from the code, the severity and five parameters, then
        /// asks it for the text. The int severity is cast to EnumSeverity without a range check, so
        /// a value outside the enum passes through as it is.
        /// </summary>
        public static string GetMessageText(int code, int severity, object param1, object param2, object param3, object param4, object param5)
        {
            ParameterLookupImplementation.MessageOutputParameters message = new ParameterLookupImplementation.MessageOutputParameters(code, (EnumSeverity)severity, param1, param2, param3, param4, param5);
            string text = "";
            string result;
            // Whatever GetText left in text is discarded when it returns false, so the result is
            // then always empty.
            if (message.GetText(ref text))
                result = text;
            else
                result = "";
            return result;
        }
        /// <summary>
        /// Same as GetMessageText, but the text is looked up in the given language.
        /// errorReferenceText is passed by ref straight to the lookup, so whatever the lookup sets
        /// reaches the caller even when the returned text is empty.
        /// </summary>
        public static string GetMessageTextInLanguage(string languageCode, int code, int severity, object param1, object param2, object param3, object param4, object param5, ref string errorReferenceText)
        {
            ParameterLookupImplementation.MessageOutputParameters message = new ParameterLookupImplementation.MessageOutputParameters(code, (EnumSeverity)severity, param1, param2, param3, param4, param5);
            string text = "";
            string result;
            if (message.GetText(languageCode, ref text, ref errorReferenceText))
                result = text;
            else
                result = "";
            return result;
        }
        /// <summary>
        /// Resolves a code through the translator's DCCDHGDPKKCOJMCBFFKOPMBKMGOCACAKJAPF with five
        /// parameters. The dialog overloads build their text here, so an unknown code leads to a
        /// dialog with empty text rather than an exception from this class.
        /// </summary>
        public static string GetText(int code, object param1, object param2, object param3, object param4, object param5)
        {
            string text = "";
            string result;
            if (CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.GetInstance().DCCDHGDPKKCOJMCBFFKOPMBKMGOCACAKJAPF(ref text, code, param1, param2, param3, param4, param5))
                result = text;
            else
                result = "";
            return result;
        }
        /// <summary>
        /// Language-specific counterpart of GetText. The same translator method,
        /// EPAJALEGJIFLACMCBLPLNKOICPFOCIDMLNDK, also backs the params-array overload of
        /// LGNIHICAIDODAMPHNFGDPEMBPFJKGFFBFDLG.
        /// </summary>
        public static string GetTextInLanguage(string languageCode, int code, object param1, object param2, object param3, object param4, object param5, ref string errorReferenceText)
        {
            string text = "";
            string result;
            if (CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.GetInstance().EPAJALEGJIFLACMCBLPLNKOICPFOCIDMLNDK(languageCode, ref text, code, param1, param2, param3, param4, param5, ref errorReferenceText))
                result = text;
            else
                result = "";
            return result;

        }
        /// <summary>
        /// Takes up to five display parameters: SplitParameters drops any extra ones, and missing
        /// ones stay null. Example: ShowMessage(c, "a", 3) looks up c with "a", 3, null, null, null
        /// and shows the result.
        /// </summary>
        public static void ShowMessage(int code, params object[] parameterList)
        {
            object param1 = null,
                param2 = null,
                param3 = null,
                param4 = null,
                param5 = null;
            object[] parameters = parameterList;
            SplitParameters(parameters, ref param1, ref param2, ref param3, ref param4, ref param5);
            ShowMessage(GetText(code, param1, param2, param3, param4, param5));
        }
        /// <summary>
        /// Passes the text on unchanged, so empty text from a failed lookup is still shown.
        /// </summary>
        public static void ShowMessage(string text)
        {
            DOLCEFKCGCGEJGGIMEADOCIGBJMAIHEEGGAN.EOMLIOCAKMFPLIJIOFOBFCOKDMLPIKMNKHHA.GMDFPFPMGPADCLKJPCPKIBADJLHJONOKNGHL(text);
        }
        /// <summary>
        /// Gives the same result as GetText after the params array is split, with the lookup
        /// written out here instead of calling GetText.
        /// </summary>
        public static string HJPPEBHAMOCKILJEAOPHBOPFIDLOEAFMMEEL(int code, params object[] parameterList)
        {
            object param1 = null,
                param2 = null,
                param3 = null,
                param4 = null,
                param5 = null;
            object[] parameters = parameterList;
            SplitParameters(parameters, ref param1, ref param2, ref param3, ref param4, ref param5);
            string text = "";
            string result;
            if (CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.GetInstance().DCCDHGDPKKCOJMCBFFKOPMBKMGOCACAKJAPF(ref text, code, param1, param2, param3, param4, param5))
                result = text;
            else
                result = "";
            return result;
        }

        /// <summary>
        /// A call with only a code binds to this overload and not to the params one, because C#
        /// prefers the normal form over the expanded form. Such a call therefore goes through
        /// LookupText and the translator's DNHAMNFCEPJGLLEDJMBPBMDOAMGMEHIOCMAI instead of
        /// DCCDHGDPKKCOJMCBFFKOPMBKMGOCACAKJAPF.
        /// </summary>
        public static string HJPPEBHAMOCKILJEAOPHBOPFIDLOEAFMMEEL(int code)
        {
            string result = LookupText(code);
            return result;
        }

        /// <summary>
        /// Resolves a string key instead of a numeric code. No display parameters are passed to the
        /// lookup.
        /// </summary>
        public static string GetTextByKey(string key)
        {
            string text = "";
            string result;
            if (CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.GetInstance().LMGDFBPOIOEONLFCEAGEIEDFCCANCFJALPAP(key, ref text))
                result = text;
            else
                result = "";
            return result;
        }
        /// <summary>
        /// Key lookup in an explicit language. errorReferenceText is handed through by ref.
        /// </summary>
        public static string GetTextByKeyInLanguage(string languageCode, string key, ref string errorReferenceText)
        {
            string text = "";
            string result;
            if (CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.GetInstance().BDEJHJPEAPHOHIOJCEDAHILAMBINGMPLCOGG(languageCode, key, ref text, ref errorReferenceText))
                result = text;
            else
                result = "";
            return result;
        }
        /// <summary>
        /// Splits the params array into five slots, then calls the same translator method as
        /// GetTextInLanguage. Because the params array must come last, errorReferenceText is placed
        /// before code.
        /// </summary>
        public static string LGNIHICAIDODAMPHNFGDPEMBPFJKGFFBFDLG(string languageCode, ref string errorReferenceText, int code, params object[] parameterList)
        {
            object param1 = null; object param2 = null; object param3 = null; object param4 = null; object param5 = null;
            SplitParameters(parameterList, ref param1, ref param2, ref param3, ref param4, ref param5);
            string text = "";
            string res;
            if (CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.GetInstance().EPAJALEGJIFLACMCBLPLNKOICPFOCIDMLNDK(languageCode, ref text, code, param1, param2, param3, param4, param5, ref errorReferenceText))
                res = text;
            else
                res = "";
            return res;
        }
        /// <summary>
        /// Unlike the other wrappers, res starts out empty and is replaced only on success. The
        /// result is the same: empty text on failure. The translator call
        /// FKDELHDIMPFMPBNACNCAHINLBMOLOGIOAGCK receives no display parameters.
        /// </summary>
        public static string LGNIHICAIDODAMPHNFGDPEMBPFJKGFFBFDLG(string languageCode, int code, ref string errorReferenceText)
        {
            string text = "";
            string res = "";
            if (CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.GetInstance().FKDELHDIMPFMPBNACNCAHINLBMOLOGIOAGCK(languageCode, code, ref text, ref errorReferenceText))
                res = text;
            return res;
        }
        /// <summary>
        /// Builds the question from the code and up to five parameters, then returns the bool from
        /// HLMJMGLAILCPGJKLIDEDAIGABEOPIOBJEBFJ unchanged.
        /// </summary>
        public static bool AskYesNo(int code, params object[] parameterList)
        {
            object param1 = null,
                param2 = null,
                param3 = null,
                param4 = null,
                param5 = null;
            object[] parameters = parameterList;
            SplitParameters(parameters, ref param1, ref param2, ref param3, ref param4, ref param5);
            return AskYesNo(GetText(code, param1, param2, param3, param4, param5));
        }
        public static bool AskYesNo(string text)
        {
            return DOLCEFKCGCGEJGGIMEADOCIGBJMAIHEEGGAN.EOMLIOCAKMFPLIJIOFOBFCOKDMLPIKMNKHHA.HLMJMGLAILCPGJKLIDEDAIGABEOPIOBJEBFJ(text);
        }
        /// <summary>
        /// option1 is passed by ref through both overloads to NGGMMOLMJGFCDFBMFFJJHBAKLINEJBDCGACP,
        /// so whatever that call sets is visible to the caller together with the returned bool.
        /// </summary>
        public static bool AskYesNoCancel(int code, ref bool option1, params object[] parameterList)
        {
            object param1 = null; object param2 = null; object param3 = null; object param4 = null; object param5 = null;
            SplitParameters(parameterList, ref param1, ref param2, ref param3, ref param4, ref param5);
            return AskYesNoCancel(GetText(code, param1, param2, param3, param4, param5), ref option1);
        }
        public static bool AskYesNoCancel(string text, ref bool option1)
        {
            return DOLCEFKCGCGEJGGIMEADOCIGBJMAIHEEGGAN.EOMLIOCAKMFPLIJIOFOBFCOKDMLPIKMNKHHA.NGGMMOLMJGFCDFBMFFJJHBAKLINEJBDCGACP(text, ref option1);
        }
        /// <summary>
        /// Same pattern as AskYesNoCancel, with two ref options forwarded to
        /// MDKHONKHOPIDIPPHHMBOKKHHFACEBEGIGMOL.
        /// </summary>
        public static bool AskYesToAllNoCancel(int code, ref bool option1, ref bool option2, params object[] parameterList)
        {
            object param1 = null;
            object param2 = null;
            object param3 = null;
            object param4 = null;
            object param5 = null;
            object[] parameters = parameterList;
            SplitParameters(parameters, ref param1, ref param2, ref param3, ref param4, ref param5);
            return AskYesToAllNoCancel(GetText(code, param1, param2, param3, param4, param5), ref option1, ref option2);
        }
        public static bool AskYesToAllNoCancel(string text, ref bool option1, ref bool option2)
        {
            return DOLCEFKCGCGEJGGIMEADOCIGBJMAIHEEGGAN.EOMLIOCAKMFPLIJIOFOBFCOKDMLPIKMNKHHA.MDKHONKHOPIDIPPHHMBOKKHHFACEBEGIGMOL(text, ref option1, ref option2);
        }
        /// <summary>
        /// Same pattern, with three ref options forwarded to GOMIALBDAGKJFMHDBKNBFIKNBFBBCJKGNLOD.
        /// </summary>
        public static bool AskYesToAllNoToAllCancel(int code, ref bool option1, ref bool option2, ref bool option3, params object[] parameterList)
        {
            object param1 = null; object param2 = null; object param3 = null; object param4 = null; object param5 = null;
            SplitParameters(parameterList, ref param1, ref param2, ref param3, ref param4, ref param5);
            return AskYesToAllNoToAllCancel(GetText(code, param1, param2, param3, param4, param5), ref option1, ref option2, ref option3);
        }
        public static bool AskYesToAllNoToAllCancel(string text, ref bool option1, ref bool option2, ref bool option3)
        {
            return DOLCEFKCGCGEJGGIMEADOCIGBJMAIHEEGGAN.EOMLIOCAKMFPLIJIOFOBFCOKDMLPIKMNKHHA.GOMIALBDAGKJFMHDBKNBFIKNBFBBCJKGNLOD(text, ref option1, ref option2, ref option3);
        }
        /// <summary>
        /// Resolves the code and severity through MessageOutputParameters.IsLogEntryEqual, which
        /// takes the five parameters by ref. The ref arguments are this method's own by-value
        /// copies, so any change IsLogEntryEqual makes to them never reaches the caller.
        /// </summary>
        public static string ICCDCPPDBMPNPNALAINJAGKGBAHLEJGOAKKE(int code, int severity, object param1, object param2, object param3, object param4, object param5)
        {

            string text = "";
            string res;
            if (ParameterLookupImplementation.MessageOutputParameters.IsLogEntryEqual(ref text, code, (EnumSeverity)severity, ref param1, ref param2, ref param3, ref param4, ref param5))
                res = text;
            else
                res = "";
            return res;
        }
        /// <summary>
        /// Maps key to a numeric code with the translator's EJBNJNHCHIDGIPGEAJDIAELPJLGHFDGOPKNN,
        /// then resolves that code exactly as ICCDCPPDBMPNPNALAINJAGKGBAHLEJGOAKKE does. The code
        /// returned for the key is used directly.
        /// </summary>
        public static string CJBNDAENMPLCNAOFIAGLCGHOCODOOMOKLJFE(string key, int severity, object param1, object param2, object param3, object param4, object param5)
        {

            string result = SystemTexts.ICCDCPPDBMPNPNALAINJAGKGBAHLEJGOAKKE(CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.GetInstance().EJBNJNHCHIDGIPGEAJDIAELPJLGHFDGOPKNN(key), severity, param1, param2, param3, param4, param5);
            return result;


        }
        /// <summary>
        /// Assigns newLanguageCode to LanguageCurrent on the object returned by
        /// SharedTranslator.GetInstance(). Lookups made through that object afterwards see the new
        /// value.
        /// </summary>
        public static void SetLanguage(string newLanguageCode, bool loadSystemDefaultLanguage)
        {
            CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.GetInstance().LanguageCurrent = newLanguageCode;
        }
        /// <summary>
        /// Copies at most the first five elements of parameters into the ref slots. Elements past
        /// the fifth are dropped, slots beyond Length keep the value the caller set (null in every
        /// caller here), and a null array leaves all five slots untouched. Example: a three-element
        /// array fills param1 to param3 and leaves param4 and param5 null.
        /// </summary>
        private static void SplitParameters(object[] parameters, ref object param1, ref object param2, ref object param3, ref object param4, ref object param5)
        {
            {
                if (parameters != null)
                {
                    int count = parameters.Length;
                    if (count > 0)
                        param1 = parameters[0];
                    if (count > 1)
                        param2 = parameters[1];
                    if (count > 2)
                        param3 = parameters[2];
                    if (count > 3)
                        param4 = parameters[3];
                    if (count > 4)
                        param5 = parameters[4];
                }
            }
        }

        /// <summary>
        /// Parameterless code lookup through DNHAMNFCEPJGLLEDJMBPBMDOAMGMEHIOCMAI. It returns empty
        /// text when the lookup fails.
        /// </summary>
        private static string LookupText(int code)
        {
            string text = "";
            string result;
            if (CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.GetInstance().DNHAMNFCEPJGLLEDJMBPBMDOAMGMEHIOCMAI(code, ref text))
                result = text;
            else
                result = "";
            return result;
        }

        /// <summary>
        /// Every other member is static. Constructing an instance only calls
        /// ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC.
        /// </summary>
        public SystemTexts()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }
    }
}
