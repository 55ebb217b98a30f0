/*
 * Rewrites a string by replacing three detected tokens with fixed texts and then moving its first
 * run of digits to the front. The token triple is chosen once per instance, from the first
 * non-empty value passed to Normalize. It is the first of three candidate triples with any member
 * occurring in that value, or else the first triple. Later values reuse that choice even if they
 * contain another triple's tokens, so one instance suits strings of one convention only.
 */
using System;
using System.Collections.Generic;
namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    public class TokenNormalizer
    {
        /// <summary>
        /// All three stay null until DetectTokens runs on a non-empty value, and a null firstToken
        /// means detection has not happened yet.
        /// </summary>
        private string firstToken;
        private string secondToken;
        private string thirdToken;
        private void DetectTokens(string value)
        {
            if (firstToken == null && !string.IsNullOrEmpty(value))
            {
                List<Tuple<string, string, string>> list = new List<Tuple<string, string, string>>
                {
                    new Tuple<string, string, string>(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(198478), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(198486), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(198494)),
                    new Tuple<string, string, string>(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(4698), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(198502), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(4684)),
                    new Tuple<string, string, string>(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(8268), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(4712), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(8262))
                };
                foreach (Tuple<string, string, string> item in list)
                {
                    // Contains is an ordinal, case-sensitive test, and the first matching triple
                    // wins even when a later one would also match.
                    if (value.Contains(item.Item1) || value.Contains(item.Item2) || value.Contains(item.Item3))
                    {
                        firstToken = item.Item1;
                        secondToken = item.Item2;
                        thirdToken = item.Item3;
                        return;
                    }
                }
                // No triple matched, so the first candidate is used, which keeps the tokens
                // non-null for the Replace calls.
                firstToken = list[0].Item1;
                secondToken = list[0].Item2;
                thirdToken = list[0].Item3;
            }
        }
        /// <summary>
        /// Gathers digits only up to the end of the first digit run and keeps every non-digit in
        /// order. Digits after that run are left out of the result. For example, "A12B3" gives text
        /// "12" and text2 "AB", which returns "12AB". A value with no digits comes back unchanged.
        /// </summary>
        private string MoveLeadingNumberToFront(string value)
        {
            bool flag = true;
            string text = string.Empty;
            string text2 = string.Empty;
            char[] array = value.ToCharArray();
            foreach (char c in array)
            {
                if (char.IsDigit(c))
                {
                    if (flag)
                    {
                        text += c;
                    }
                    continue;
                }
                // The flag flips only once digits have been seen, so non-digits before the first
                // digit do not end the run.
                if (flag && !string.IsNullOrEmpty(text))
                {
                    flag = false;
                }
                text2 += c;
            }
            return text + text2;
        }
        protected void Normalize(ref string value)
        {
            // Null or empty values are returned as they are and never trigger token detection.
            if (string.IsNullOrEmpty(value))
            {
                return;
            }
            DetectTokens(value);
            // The replacements run in this order, so a later one also sees the text put in by an
            // earlier one.
            value = value.Replace(firstToken, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(36614));
            value = value.Replace(secondToken, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(198508));
            value = value.Replace(thirdToken, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(36286));
            // The digits are moved only after all replacements, so digits that appear in the
            // replacement texts count too.
            value = MoveLeadingNumberToFront(value);
        }
        public TokenNormalizer()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }
    }
}
