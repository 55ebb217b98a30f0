/*
 * Orders two values as text in natural order: digit runs are compared by numeric value and the
 * rest case-insensitively, so "file2" sorts before "file10". Compare turns both values into
 * strings and walks them in step, taking a number with ParseNumber when both sides are at a digit
 * and a text run with GetTextPart otherwise. Each helper returns one piece and moves the shared
 * index past it, so the next loop pass starts where the last piece ended. Numbers are read with
 * the current thread culture's decimal separator, and may also be fractions such as "3/4" or a
 * whole number followed by a fraction after a space.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using KCAEKJPANKNPIMNJPLKLHALKLCOLOJNHNEJL;
using System.Runtime.InteropServices;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace LNHLJNEFFOMFGHLKFPLKPICHGJDMOGAHADBI
{
    #region Class documentation
    /// <summary>
    /// ListSorter.
    /// </summary>
    #endregion
    [Guid("889D8D50-50D9-41a1-A06B-6300EED2958F")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ListSorter: System.Collections.IComparer
    {
        /// <summary>
        /// Tolerance used when comparing numbers.
        /// </summary>
        private const double EPSILON_VALUE = 0.0001;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ListSorter()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }

        #region IComparer overload

        /// <summary>
        /// Custom comparison between 2 objects.
        /// </summary>
        /// <param name="a">First object to compare.</param>
        /// <param name="b">Second object to compare.</param>
        /// <returns>
        /// <para>-1: If A is smaller then B.</para>
        /// <para> 0: If A is equal to B.</para>
        /// <para> 1: If A is greater then B.</para>
        /// </returns>
        public int Compare(object a, object b)
        {
            // Any exception, such as a Double.Parse failure on odd input, makes the pair compare
            // as equal (0).
            try
            {
                System.Collections.CaseInsensitiveComparer comparer = new System.Collections.CaseInsensitiveComparer();
                int indexA = 0;
                int indexB = 0;

                string stringA = Convert.ToString(a);
                string stringB = Convert.ToString(b);

                NumberFormatInfo numInfo = Thread.CurrentThread.CurrentCulture.NumberFormat;

                // Matches of the pattern are rewritten to the current culture's decimal separator,
                // so ParseNumber, which checks only the separator's first character, sees a single
                // form.
                stringA = Regex.Replace(stringA, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(15552), numInfo.NumberDecimalSeparator);
                stringB = Regex.Replace(stringB, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(15552), numInfo.NumberDecimalSeparator);

                while (indexA < stringA.Length && indexB < stringB.Length)
                {
                    // If only one side is at a digit, that side's GetTextPart returns "" without
                    // moving, and "" sorts before the other side's text. For example, "5a" against
                    // "b" gives -1.
                    if (Char.IsNumber(stringA, indexA) && Char.IsNumber(stringB, indexB))
                    {
                        Double NumA = ParseNumber(stringA, ref indexA);
                        Double NumB = ParseNumber(stringB, ref indexB);
                        // Values within EPSILON_VALUE count as equal, and the loop goes on from
                        // the already advanced indices. Past this test the numbers differ, so >=
                        // acts as >. For "file2" against "file10", 2 and 10 give -1.
                        if (!(Math.Abs(NumA - NumB) > EPSILON_VALUE))
                            continue;
                        //Returning from here without waiting for incomplete comparison.
                        return NumA >= NumB ? 1 : -1;
                    }
                    else
                    {
                        string subA = GetTextPart(stringA, ref indexA);
                        string subB = GetTextPart(stringB, ref indexB);
                        int subValue = comparer.Compare(subA, subB);
                        if (subValue != 0)
                        {
                            //Returning from here without waiting for incomplete comparison.
                            return subValue;
                        }
                    }
                }
                // This is reached when one string runs out, or every piece matched. Comparing the
                // whole strings decides, so "abc" sorts before "abc1", and "1.0" and "1" are
                // ordered by their text although their numbers match.
                return comparer.Compare(stringA, stringB);
            }
            catch (Exception)
            {
                return 0;
            }
        }//method

        /// <summary>
        /// Returns the numeric part from the string passed.
        /// </summary>
        /// <param name="str">String to process.</param>
        /// <param name="index">Current index.</param>
        /// <returns>Double number.</returns>
        public double ParseNumber(string str, ref int index)
        {
            // The result is left null until a stop character ends the scan. A null result at the
            // end means the number ran to the end of the string.
            string result = null;
            double numberResult = 0;
          
            var startIndex = index;
            int decimalSeperatorIndex = -1;
            while (startIndex < str.Length)
            {
                var currentCharcter = str[startIndex];
                if (Char.IsNumber(currentCharcter))
                {    
                    startIndex++;
                }
                else if (Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator[0] == currentCharcter)
                {
                    // On a second separator, only the digits before the first one are returned,
                    // and index is left on the first separator. For "1.2.3" this gives 1 with
                    // index 1.
                    if (decimalSeperatorIndex >= 0)
                    {
                        result = str.Substring(index, decimalSeperatorIndex - index);
                        numberResult = Double.Parse(result);
                        
                        index = decimalSeperatorIndex;
                        break;
                    }
                    
                    decimalSeperatorIndex = startIndex;
                    startIndex++;
                }
                else if (' ' == currentCharcter)
                {
                    // A whole number before a space may be followed by a fraction, as in "1 1/2".
                    // The recursive call reads from just after the space, and the numerator index
                    // ends where that call stopped.
                    var spaceValue = Double.Parse(str.Substring(index, startIndex - index).Trim());

                    double numeratorValue = 0; ;
                    string numeratorString = null;
                    var currentNumeratorIndex = startIndex + 1;
                    if (currentNumeratorIndex < str.Length && Char.IsNumber(str, currentNumeratorIndex))
                    {
                        numeratorValue = ParseNumber(str, ref currentNumeratorIndex);
                        numeratorString = str.Substring(startIndex + 1, currentNumeratorIndex - (startIndex + 1));
                    }

                    // Only when the text read after the space contains the string looked up by
                    // 13396 are the whole part and that value added together. Otherwise just the
                    // part before the space is returned, with index on the space.
                    if (!String.IsNullOrEmpty(numeratorString) && numeratorString.Contains(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13396)))
                    {
                        numberResult = spaceValue + numeratorValue;
                        result = str.Substring(index, currentNumeratorIndex - index);
                        index = currentNumeratorIndex;
                        break;
                    }
                    else
                    {
                        result = str.Substring(index, startIndex - index);
                        numberResult = Double.Parse(result);
                        index = startIndex;
                        break;
                    }

                }
                else if ('/' == currentCharcter)
                {
                    // For "3/4" the recursive call reads 4 and the result is 0.75 with index 3.
                    // With "3/0", or no digit after the slash, only 3 is returned and index stays
                    // on the slash.
                    var numerratorValue = Double.Parse(str.Substring(index, startIndex - index));

                    double denominatorValue = 0; ;
                    string denominatorString = null;
                    var currentDenominatorIndex = startIndex + 1;
                    if (currentDenominatorIndex < str.Length && Char.IsNumber(str, currentDenominatorIndex))
                    {
                        denominatorValue = ParseNumber(str, ref currentDenominatorIndex);
                        denominatorString = str.Substring(startIndex + 1, currentDenominatorIndex - (startIndex + 1));
                    }
                    
                    if (!String.IsNullOrEmpty(denominatorString) && Math.Abs(denominatorValue) > EPSILON_VALUE)
                    {
                        numberResult = numerratorValue / denominatorValue;
                        result = str.Substring(index, currentDenominatorIndex - index);
                        index = currentDenominatorIndex;
                        break;
                    }
                    else
                    {
                        result = str.Substring(index, startIndex - index);
                        numberResult = Double.Parse(result);
                        index = startIndex;
                        break;
                    }

                }
                else
                {
                    // Any other character ends the number. For "12.5x" (with '.' as separator) the
                    // result is 12.5 and index 4.
                    result = str.Substring(index, startIndex - index);
                    numberResult = Double.Parse(result);
                    index = startIndex;
                    break;
                }
            }

            if(result == null)
            {
                // This parses the rest of the string and moves index to the end, so "42" gives 42
                // with index 2.
                result = str.Substring(index);
                numberResult = Double.Parse(result);
                index = str.Length;
            }

            return numberResult;
        }//method

        /// <summary>
        /// Returns the substring for alphabets only till the first occurance of a number is found.
        /// </summary>
        /// <param name="str">String to process.</param>
        /// <param name="index">Current index.</param>
        /// <returns>Subtring.</returns>
        public string GetTextPart(string str, ref int index)
        {
            string result = null;
            // The scan stops at the first digit. For "abc12" from 0 this returns "abc" with index
            // 3. Called at a digit, it returns "" and leaves index where it was.
            for (int i = index; i < str.Length; i++)
            {
                if (Char.IsNumber(str, i))
                {
                    result = str.Substring(index, i - index);
                    index = i;
                    break;
                }
            }
            // With no digit found, the rest of the string is the text part and index moves to the
            // end, which ends Compare's loop.
            if (result == null)
            {
                result = str.Substring(index);
                index = str.Length;
            }
            return result;
        }//method

        #endregion
    }//class
}//namespace
