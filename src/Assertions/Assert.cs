using System;
using System.Collections;
using System.Runtime.InteropServices;
using Melvemex.Shared.General.Exceptions;
using Melvemex.Shared.General.Langerr;

namespace Assertions
{
    /// <summary>
    /// Handles overall command error resolution methods.
    /// </summary>
    public class Assert
    {
        /// <summary>
        /// Throws an assertion exception with number and severity suffixes if the collection has one or more items.
        /// </summary>
        /// <param name="list">An string collection.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the collection has one or more items.</exception>
        public static void Empty(IList list)
        {
            // A null list raises the not-null error number, not the non-empty one, so callers can
            // tell the two failures apart.
            Assert.NotNull((object)list);
            // The release check below is repeated, so the command error is raised whatever
            // DebugCheck.Verify does with a false condition.
            DebugCheck.Verify(list.Count == 0);
            // Any count above zero fails, and the list contents are not passed to the exception.
            if (list.Count > 0)
                throw new EStabiException(1095500243, XSeverity.CommandFatal);
        }

        /// <summary>
        /// Throws an assertion exception with an explanation message and number and severity suffixes if the collection has one or more items.
        /// </summary>
        /// <param name="list">An string collection.</param>
        /// <param name="explanation">A string explanation.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the collection has one or more items.</exception>
        public static void Empty(IList list, string explanation)
        {
            // Null is rejected with the not-null error first, so it never reaches the count check
            // as a NullReferenceException.
            Assert.NotNull((object)list);
            DebugCheck.Verify(list.Count == 0);
            if (list.Count > 0)
                throw new EStabiException(1095500243, XSeverity.CommandFatal, (object)explanation);
        }

        /// <summary>
        /// Throws an assertion exception with a dumped variable list and number and severity suffixes if the collection has one or more items.
        /// </summary>
        /// <typeparam name="T">A type.</typeparam>
        /// <param name="list">An string collection.</param>
        /// <param name="explanation">A string explanation.</param>
        /// <param name="dumpVariablesFunc">A function to dump the variables of interest.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the collection has one or more items.</exception>
        public static void Empty<T>(IList list, string explanation, Func<T> dumpVariablesFunc) => 
            Assert.Empty(list, Assert.DumpVariables<T>(explanation, dumpVariablesFunc));

        /// <summary>
        /// Throws an assertion exception with number and severity suffixes if the string has one or more characters.
        /// </summary>
        /// <param name="value">A string.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the string has one or more characters.</exception>
        public static void Empty(string value)
        {
            // Null is handled here, so the IsNullOrEmpty tests below only ever see a non-null
            // string and act as a length check.
            Assert.NotNull((object)value);
            DebugCheck.Verify(string.IsNullOrEmpty(value));
            // A string made only of whitespace still counts as non-empty and fails. The offending
            // value goes into the message.
            if (!string.IsNullOrEmpty(value))
                throw new EStabiException(1095500244, XSeverity.CommandFatal, (object)value);
        }

        /// <summary>
        /// Throws an assertion exception with an explanation message and number and severity suffixes if the string has one or more characters.
        /// </summary>
        /// <param name="value">A string.</param>
        /// <param name="explanation">A string explanation.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the string has one or more characters.</exception>
        public static void Empty(string value, string explanation)
        {
            Assert.NotNull((object)value);
            DebugCheck.Verify(string.IsNullOrEmpty(value));
            // The value comes before the explanation in the message arguments, which is the same
            // order as the single-argument overload plus one.
            if (!string.IsNullOrEmpty(value))
                throw new EStabiException(1095500244, XSeverity.CommandFatal, (object)value, (object)explanation);
        }

        /// <summary>
        /// Throws an assertion exception with a dumped variable list and number and severity suffixes if the string has one or more characters.
        /// </summary>
        /// <typeparam name="T">A type.</typeparam>
        /// <param name="value">A string.</param>
        /// <param name="explanation">A string explanation.</param>
        /// <param name="dumpVariablesFunc">A function to dump the variables of interest.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the string has one or more characters.</exception>
        public static void Empty<T>(string value, string explanation, Func<T> dumpVariablesFunc) => 
            Assert.Empty(value, Assert.DumpVariables<T>(explanation, dumpVariablesFunc));

        /// <summary>
        /// Throws an assertion exception with number and severity suffixes if two strings are not equal.
        /// </summary>
        /// <param name="first">String a.</param>
        /// <param name="second">String b.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when two strings are not equal.</exception>
        public static void AreEqual(string first, string second)
        {
            // This uses ordinal, case-sensitive string equality. Two nulls are equal, and null
            // against an empty string fails.
            DebugCheck.Verify(first == second);
            if (first != second)
                throw new EStabiException(1095500159, XSeverity.CommandFatal, (object)first, (object)second);
        }

        /// <summary>
        /// Throws an assertion exception with number and severity suffixes if two doubles are not equal.
        /// </summary>
        /// <param name="first">Double a.</param>
        /// <param name="second">Double b.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when two doubles are not equal.</exception>
        public static void AreEqual(double first, double second)
        {
            // This is an exact comparison with no tolerance. For example, 0.1 + 0.2 against 0.3
            // fails. A NaN argument always fails, because NaN never equals anything.
            DebugCheck.Verify(first == second);
            if (first != second)
                throw new EStabiException(1095500157, XSeverity.CommandFatal, (object)first, (object)second);
        }

        /// <summary>
        /// Throws an assertion exception with number and severity suffixes if two integers are not equal.
        /// </summary>
        /// <param name="first">Integer a.</param>
        /// <param name="second">Integer b.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when two integers are not equal.</exception>
        public static void AreEqual(int first, int second)
        {
            // Ints and doubles use different message numbers, so an int pair passed to the double
            // overload would report under the double number.
            DebugCheck.Verify(first == second);
            if (first != second)
                throw new EStabiException(1095500158, XSeverity.CommandFatal, (object)first, (object)second);
        }

        /// <summary>
        /// Throws an assertion exception with number and severity suffixes if a boolean value is true.
        /// </summary>
        /// <param name="bValue">A boolean value.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the boolean value is true.</exception>
        public static void False([MarshalAs(UnmanagedType.U1)] bool bValue)
        {
            // This is the inverse of True, and it has its own message numbers.
            DebugCheck.Verify(!bValue);
            if (bValue)
                throw new EStabiException(1095500245, XSeverity.CommandFatal);
        }

        /// <summary>
        /// Throws an assertion exception with a dumped variable list and number and severity suffixes if a boolean value is true.
        /// </summary>
        /// <typeparam name="T">A type.</typeparam>
        /// <param name="bValue">A boolean value.</param>
        /// <param name="dumpVariablesFunc">A function to dump the variables of interest.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the boolean value is true.</exception>
        public static void False<T>([MarshalAs(UnmanagedType.U1)] bool bValue, Func<T> dumpVariablesFunc)
        {
            // Unlike the no-dump overload, this variant uses a different message number, and the
            // dump is its only argument.
            DebugCheck.Verify(!bValue);
            if (bValue)
                throw new EStabiException(1095500246, XSeverity.CommandFatal, Assert.DumpVariables<T>(dumpVariablesFunc));
        }

        /// <summary>
        /// Throws an assertion exception with number and severity suffixes if the second double is not greater than the first double.
        /// </summary>
        /// <param name="first">Double a.</param>
        /// <param name="second">Double b.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the second double is not greater than the first double.</exception>
        public static void Greater(double first, double second)
        {
            // The argument order matters: the second value must be strictly above the first.
            // Greater(1, 2) passes, while Greater(2, 2) and Greater(3, 2) fail.
            DebugCheck.Verify(second > first);
            if (second <= first)
                throw new EStabiException(1095500227, XSeverity.CommandFatal, (object)first, (object)second);
        }

        /// <summary>
        /// Throws an assertion exception with a dumped variable list and number and severity suffixes if the second double is not greater than the first double.
        /// </summary>
        /// <typeparam name="T">A type.</typeparam>
        /// <param name="first">Double a.</param>
        /// <param name="second">Double b.</param>
        /// <param name="dumpVariablesFunc">A function to dump the variables of interest.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the second double is not greater than the first double.</exception>
        public static void Greater<T>(
            double first,
            double second,
            Func<T> dumpVariablesFunc)
        {
            DebugCheck.Verify(second > first);
            // The dump is appended as an extra message argument after both values. It is only
            // built on failure.
            if (second <= first)
                throw new EStabiException(1095500227, XSeverity.CommandFatal, (object)first, (object)second, (object)Assert.DumpVariables<T>(dumpVariablesFunc));
        }

        /// <summary>
        /// Throws an assertion exception with number and severity suffixes if the second integer is not greater than the first integer.
        /// </summary>
        /// <param name="first">Integer a.</param>
        /// <param name="second">Integer b.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the second integer is not greater than the first integer.</exception>
        public static void Greater(int first, int second)
        {
            // Strict comparison applies, so equal ints fail. Greater(5, 5) throws.
            DebugCheck.Verify(second > first);
            if (second <= first)
                throw new EStabiException(1095500228, XSeverity.CommandFatal, (object)first, (object)second);
        }

        /// <summary>
        /// Throws an assertion exception with a dumped variable list and number and severity suffixes if the second integer is not greater than the first integer.
        /// </summary>
        /// <typeparam name="T">A type.</typeparam>
        /// <param name="first">Integer a.</param>
        /// <param name="second">Integer b.</param>
        /// <param name="dumpVariablesFunc">A function to dump the variables of interest.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the second integer is not greater than the first integer.</exception>
        public static void Greater<T>(
            int first,
            int second,
            Func<T> dumpVariablesFunc)
        {
            DebugCheck.Verify(second > first);
            // The same message number as the no-dump int overload is used, and the dump is added
            // as a third argument.
            if (second <= first)
                throw new EStabiException(1095500228, XSeverity.CommandFatal, (object)first, (object)second, (object)Assert.DumpVariables<T>(dumpVariablesFunc));
        }

        /// <summary>
        /// Throws an assertion exception with number and severity suffixes if the second double is not greater or equal to the first double.
        /// </summary>
        /// <param name="first">Double a.</param>
        /// <param name="second">Double b.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the second double is not greater or equal to the first double.</exception>
        public static void GreaterOrEqual(double first, double second)
        {
            // Equality passes here. GreaterOrEqual(2.0, 2.0) succeeds, and GreaterOrEqual(2.0,
            // 1.9) fails.
            DebugCheck.Verify(second >= first);
            if (second < first)
                throw new EStabiException(1095500229, XSeverity.CommandFatal, (object)first, (object)second);
        }

        /// <summary>
        /// Throws an assertion exception with a dumped variable list and number and severity suffixes if the second double is not greater or equal to the first double.
        /// </summary>
        /// <typeparam name="T">A type.</typeparam>
        /// <param name="first">Double a.</param>
        /// <param name="second">Double b.</param>
        /// <param name="dumpVariablesFunc">A function to dump the variables of interest.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the second double is not greater or equal to the first double.</exception>
        public static void GreaterOrEqual<T>(
            double first,
            double second,
            Func<T> dumpVariablesFunc)
        {
            DebugCheck.Verify(second >= first);
            if (second < first)
                throw new EStabiException(1095500229, XSeverity.CommandFatal, (object)first, (object)second, (object)Assert.DumpVariables<T>(dumpVariablesFunc));
        }

        /// <summary>
        /// Throws an assertion exception with number and severity suffixes if the second integer is not greater or equal to the first integer.
        /// </summary>
        /// <param name="first">Integer a.</param>
        /// <param name="second">Integer b.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the second integer is not greater or equal to the first integer.</exception>
        public static void GreaterOrEqual(int first, int second)
        {
            // The second value may equal the first. Only second < first throws.
            DebugCheck.Verify(second >= first);
            if (second < first)
                throw new EStabiException(1095500230, XSeverity.CommandFatal, (object)first, (object)second);
        }

        /// <summary>
        /// Throws an assertion exception with a dumped variable list and number and severity suffixes if the second integer is not greater or equal to the first integer.
        /// </summary>
        /// <typeparam name="T">A type.</typeparam>
        /// <param name="first">Integer a.</param>
        /// <param name="second">Integer b.</param>
        /// <param name="dumpVariablesFunc">A function to dump the variables of interest.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the second integer is not greater or equal to the first integer.</exception>
        public static void GreaterOrEqual<T>(
            int first,
            int second,
            Func<T> dumpVariablesFunc)
        {
            DebugCheck.Verify(second >= first);
            if (second < first)
                throw new EStabiException(1095500230, XSeverity.CommandFatal, (object)first, (object)second, (object)Assert.DumpVariables<T>(dumpVariablesFunc));
        }

        /// <summary>
        /// Throws an assertion exception with number and severity suffixes if an CBLCtrlMObjectSetSection index is invalid.
        /// </summary>
        /// <param name="sectionIndex">CBLCtrlMObjectSetSection index a.</param>
        public static void ValidSectionIndex(int sectionIndex) => 
            ObjectSets.SectionAssert.ValidIndex(sectionIndex);

        /// <summary>
        /// Throws an assertion exception with number and severity suffixes if the third double is not between the first double and the second double.
        /// </summary>
        /// <param name="minimum">Double a.</param>
        /// <param name="maximum">Double b.</param>
        /// <param name="value">Double c.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the third double is not between the first double and the second double.</exception>
        public static void Between(double minimum, double maximum, double value)
        {
            // Both bounds are inclusive, so Between(0, 10, 0) and Between(0, 10, 10) pass. If
            // minimum is greater than maximum, every value fails.
            DebugCheck.Verify(value >= minimum && value <= maximum);
            // The message lists minimum, maximum and value in that order, whichever bound was
            // crossed.
            if (value < minimum || value > maximum)
                throw new EStabiException(1095500232, XSeverity.CommandFatal, (object)minimum, (object)maximum, (object)value);
        }

        /// <summary>
        /// Throws an assertion exception with a dumped variable list and number and severity suffixes if the third double is not between the first double and the second double.
        /// </summary>
        /// <typeparam name="T">A type.</typeparam>
        /// <param name="minimum">Double a.</param>
        /// <param name="maximum">Double b.</param>
        /// <param name="value">Double c.</param>
        /// <param name="dumpVariablesFunc">A function to dump the variables of interest.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the third double is not between the first double and the second double.</exception>
        public static void Between<T>(
            double minimum,
            double maximum,
            double value,
            Func<T> dumpVariablesFunc)
        {
            // The bounds are inclusive, as in the no-dump overload. The dump is built only when
            // the value is out of range.
            DebugCheck.Verify(value >= minimum && value <= maximum);
            if (value < minimum || value > maximum)
                throw new EStabiException(1095500232, XSeverity.CommandFatal, (object)minimum, (object)maximum, (object)value, (object)Assert.DumpVariables<T>(dumpVariablesFunc));
        }

        /// <summary>
        /// Throws an assertion exception with number and severity suffixes if the third integer is not between the first integer and the second integer.
        /// </summary>
        /// <param name="minimum">Integer a.</param>
        /// <param name="maximum">Integer b.</param>
        /// <param name="value">Integer c.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the third integer is not between the first integer and the second integer.</exception>
        public static void Between(int minimum, int maximum, int value)
        {
            // Inclusive bounds apply. Between(1, 3, 4) fails, and Between(1, 3, 3) passes.
            DebugCheck.Verify(value >= minimum && value <= maximum);
            if (value < minimum || value > maximum)
                throw new EStabiException(1095500233, XSeverity.CommandFatal, (object)minimum, (object)maximum, (object)value);
        }

        /// <summary>
        /// Throws an assertion exception with a dumped variable list and number and severity suffixes if the third integer is not between the first integer and the second integer.
        /// </summary>
        /// <typeparam name="T">A type.</typeparam>
        /// <param name="minimum">Integer a.</param>
        /// <param name="maximum">Integer b.</param>
        /// <param name="value">Integer c.</param>
        /// <param name="dumpVariablesFunc">A function to dump the variables of interest.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the third integer is not between the first integer and the second integer.</exception>
        public static void Between<T>(
            int minimum,
            int maximum,
            int value,
            Func<T> dumpVariablesFunc)
        {
            // The dump is appended after the three values, and only when the range check fails.
            DebugCheck.Verify(value >= minimum && value <= maximum);
            if (value < minimum || value > maximum)
                throw new EStabiException(1095500233, XSeverity.CommandFatal, (object)minimum, (object)maximum, (object)value, (object)Assert.DumpVariables<T>(dumpVariablesFunc));
        }

        /// <summary>
        /// Throws an assertion exception with number and severity suffixes if the second double is not less than the first double.
        /// </summary>
        /// <param name="dblMaximum">The first double value.</param>
        /// <param name="dblActual">The second double value.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the second double is not less than the first double.</exception>
        public static void Less(double dblMaximum, double dblActual)
        {
            // The maximum comes first and the actual value second. The actual value must be
            // strictly below the maximum, so Less(5.0, 5.0) fails.
            DebugCheck.Verify(dblActual < dblMaximum);
            if (dblActual >= dblMaximum)
                throw new EStabiException(1095500255, XSeverity.CommandFatal, (object)dblMaximum, (object)dblActual);
        }

        /// <summary>
        /// Throws an assertion exception with a dumped variable list and number and severity suffixes if the second double is not less than the first double.
        /// </summary>
        /// <typeparam name="T">A type.</typeparam>
        /// <param name="dblMaximum">The first double value.</param>
        /// <param name="dblActual">The second double value.</param>
        /// <param name="dumpVariablesFunc">A function to dump the variables of interest.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the second double is not less than the first double.</exception>
        public static void Less<T>(double dblMaximum, double dblActual, Func<T> dumpVariablesFunc)
        {
            // This is a strict comparison. The dump is only evaluated on failure.
            DebugCheck.Verify(dblActual < dblMaximum);
            if (dblActual >= dblMaximum)
                throw new EStabiException(1095500255, XSeverity.CommandFatal, (object)dblMaximum, (object)dblActual, (object)Assert.DumpVariables<T>(dumpVariablesFunc));
        }

        /// <summary>
        /// Throws an assertion exception with number and severity suffixes if the second integer is not less than the first integer.
        /// </summary>
        /// <param name="iMaximum">The first integer value.</param>
        /// <param name="iActual">The second integer value.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the second integer is not less than the first integer.</exception>
        public static void Less(int iMaximum, int iActual)
        {
            // This is a strict bound. For example, Less(count, index) accepts index values 0
            // through count - 1 when count is positive.
            DebugCheck.Verify(iActual < iMaximum);
            if (iActual >= iMaximum)
                throw new EStabiException(1095500256, XSeverity.CommandFatal, (object)iMaximum, (object)iActual);
        }

        /// <summary>
        /// Throws an assertion exception with a dumped variable list and number and severity suffixes if the second integer is not less than the first integer.
        /// </summary>
        /// <typeparam name="T">A type.</typeparam>
        /// <param name="iMaximum">The first integer value.</param>
        /// <param name="iActual">The second integer value.</param>
        /// <param name="dumpVariablesFunc">A function to dump the variables of interest.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the second integer is not less than the first integer.</exception>
        public static void Less<T>(int iMaximum, int iActual, Func<T> dumpVariablesFunc)
        {
            // The int variant uses its own message number, which differs from the double one.
            DebugCheck.Verify(iActual < iMaximum);
            if (iActual >= iMaximum)
                throw new EStabiException(1095500256, XSeverity.CommandFatal, (object)iMaximum, (object)iActual, (object)Assert.DumpVariables<T>(dumpVariablesFunc));
        }

        /// <summary>
        /// Throws an assertion exception with number and severity suffixes if the second double is not less than or equal to the first double.
        /// </summary>
        /// <param name="first">Double a.</param>
        /// <param name="second">Double b.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the second double is not less than or equal to the first double.</exception>
        public static void LessOrEqual(double first, double second)
        {
            // The second value may equal the first. LessOrEqual(3.0, 3.0) passes, and
            // LessOrEqual(3.0, 3.1) fails.
            DebugCheck.Verify(second <= first);
            if (second > first)
                throw new EStabiException(1095500257, XSeverity.CommandFatal, (object)first, (object)second);
        }

        /// <summary>
        /// Throws an assertion exception with a dumped variable list and number and severity suffixes if the second double is not less than or equal to the first double.
        /// </summary>
        /// <typeparam name="T">A type.</typeparam>
        /// <param name="first">Double a.</param>
        /// <param name="second">Double b.</param>
        /// <param name="dumpVariablesFunc">A function to dump the variables of interest.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the second double is not less than or equal to the first double.</exception>
        public static void LessOrEqual<T>(
            double first,
            double second,
            Func<T> dumpVariablesFunc)
        {
            DebugCheck.Verify(second <= first);
            if (second > first)
                throw new EStabiException(1095500257, XSeverity.CommandFatal, (object)first, (object)second, (object)Assert.DumpVariables<T>(dumpVariablesFunc));
        }

        /// <summary>
        /// Throws an assertion exception with number and severity suffixes if the second integer is not less than or equal to the first integer.
        /// </summary>
        /// <param name="first">Integer a.</param>
        /// <param name="second">Integer b.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the second integer is not less than or equal to the first integer.</exception>
        public static void LessOrEqual(int first, int second)
        {
            // Only second > first throws, so equal ints pass.
            DebugCheck.Verify(second <= first);
            if (second > first)
                throw new EStabiException(1095500258, XSeverity.CommandFatal, (object)first, (object)second);
        }

        /// <summary>
        /// Throws an assertion exception with a dumped variable list and number and severity suffixes if the second integer is not less than or equal to the first integer.
        /// </summary>
        /// <typeparam name="T">A type.</typeparam>
        /// <param name="first">Integer a.</param>
        /// <param name="second">Integer b.</param>
        /// <param name="dumpVariablesFunc">A function to dump the variables of interest.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the second integer is not less than or equal to the first integer.</exception>
        public static void LessOrEqual<T>(
            int first,
            int second,
            Func<T> dumpVariablesFunc)
        {
            // The dump is built only in the failing branch.
            DebugCheck.Verify(second <= first);
            if (second > first)
                throw new EStabiException(1095500258, XSeverity.CommandFatal, (object)first, (object)second, (object)Assert.DumpVariables<T>(dumpVariablesFunc));
        }

        /// <summary>
        /// Throws an assertion exception with number and severity suffixes if the collection is empty.
        /// </summary>
        /// <param name="list">A string collection.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the collection is empty.</exception>
        public static void NotEmpty(IList list)
        {
            // Null raises the not-null error before the count is read.
            Assert.NotNull((object)list);
            // Only a count of zero fails. The message carries no arguments.
            DebugCheck.Verify(list.Count > 0);
            if (list.Count == 0)
                throw new EStabiException(1095500248, XSeverity.CommandFatal);
        }

        /// <summary>
        /// Throws an assertion exception with number and severity suffixes if the string is empty.
        /// </summary>
        /// <param name="value">A string.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the string is empty.</exception>
        public static void NotEmpty(string value)
        {
            // A string of spaces passes this check, because only a zero length fails once null has
            // been excluded.
            Assert.NotNull((object)value);
            DebugCheck.Verify(!string.IsNullOrEmpty(value));
            if (string.IsNullOrEmpty(value))
                throw new EStabiException(1095500249, XSeverity.CommandFatal);
        }

        /// <summary>
        /// Throws an assertion exception with an explanation message and number and severity suffixes if the string is empty.
        /// </summary>
        /// <param name="value">A string.</param>
        /// <param name="explanation">A string explanation.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the string is empty.</exception>
        public static void NotEmpty(string value, string explanation)
        {
            // The explanation is the only message argument. The empty value itself is not passed.
            Assert.NotNull((object)value);
            DebugCheck.Verify(!string.IsNullOrEmpty(value));
            if (string.IsNullOrEmpty(value))
                throw new EStabiException(1095500249, XSeverity.CommandFatal, (object)explanation);
        }

        /// <summary>
        /// Throws an assertion exception with a dumped variable list and number and severity suffixes if the string is empty.
        /// </summary>
        /// <typeparam name="T">A type.</typeparam>
        /// <param name="value">A string.</param>
        /// <param name="explanation">A string explanation.</param>
        /// <param name="dumpVariablesFunc">A function to dump the variables of interest.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the string is empty.</exception>
        public static void NotEmpty<T>(
            string value,
            string explanation,
            Func<T> dumpVariablesFunc)
        {
            // The dump is built only on failure, unlike Empty<T> and Null<T>, which build it
            // before checking.
            Assert.NotNull((object)value);
            DebugCheck.Verify(!string.IsNullOrEmpty(value));
            if (string.IsNullOrEmpty(value))
                throw new EStabiException(1095500249, XSeverity.CommandFatal, (object)Assert.DumpVariables<T>(explanation, dumpVariablesFunc));
        }

        /// <summary>
        /// Throws an assertion exception with number and severity suffixes if the reference is null.
        /// </summary>
        /// <param name="reference">A reference.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the reference is null.</exception>
        public static void NotNull(object reference)
        {
            // This is the base check that the other overloads call first for their reference
            // arguments.
            DebugCheck.Verify(reference != null);
            if (reference == null)
                throw new EStabiException(1095500250, XSeverity.CommandFatal);
        }

        /// <summary>
        /// Throws an assertion exception with an explanation message and number and severity suffixes if the reference is null.
        /// </summary>
        /// <param name="reference">A reference.</param>
        /// <param name="explanation">A string explanation.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the reference is null.</exception>
        public static void NotNull(object reference, string explanation)
        {
            // This uses a different message number from the explanation-free overload, so the
            // explanation has its own slot in the message.
            DebugCheck.Verify(reference != null);
            if (reference == null)
                throw new EStabiException(1095499821, XSeverity.CommandFatal, (object)explanation);
        }

        /// <summary>
        /// Throws an assertion exception with a dumped variable list and number and severity suffixes if the reference is null.
        /// </summary>
        /// <typeparam name="T">A type.</typeparam>
        /// <param name="reference">A reference.</param>
        /// <param name="explanation">A string explanation.</param>
        /// <param name="dumpVariablesFunc">A function to dump the variables of interest.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the reference is null.</exception>
        public static void NotNull<T>(
            object reference,
            string explanation,
            Func<T> dumpVariablesFunc)
        {
            // The same message number as the explanation overload is used, with the explanation
            // and the dump joined into one argument.
            DebugCheck.Verify(reference != null);
            if (reference == null)
                throw new EStabiException(1095499821, XSeverity.CommandFatal, (object)Assert.DumpVariables<T>(explanation, dumpVariablesFunc));
        }

        /// <summary>
        /// Throws an assertion exception with number and severity suffixes if the reference is not null.
        /// </summary>
        /// <param name="ref">A reference.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the reference is not null.</exception>
        public static void Null(object @ref)
        {
            // The non-null object itself is passed to the message, so its string form appears in
            // the error.
            DebugCheck.Verify(@ref == null);
            if (@ref != null)
                throw new EStabiException(1095500251, XSeverity.CommandFatal, (object)@ref);
        }

        /// <summary>
        /// Throws an assertion exception with an explanation message and number and severity suffixes if the reference is not null.
        /// </summary>
        /// <param name="ref">A reference.</param>
        /// <param name="strArgumentName">A string explanation.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the reference is not null.</exception>
        public static void Null(object @ref, string strArgumentName)
        {
            // The second argument is placed after the offending object in the message arguments.
            DebugCheck.Verify(@ref == null);
            if (@ref != null)
                throw new EStabiException(1095500251, XSeverity.CommandFatal, (object)@ref, (object)strArgumentName);
        }

        /// <summary>
        /// Throws an assertion exception with a dumped variable list and number and severity suffixes if the reference is not null.
        /// </summary>
        /// <typeparam name="T">A type.</typeparam>
        /// <param name="ref">A reference.</param>
        /// <param name="strArgumentName">A string explanation.</param>
        /// <param name="dumpVariablesFunc">A function to dump the variables of interest.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the reference is not null.</exception>
        public static void Null<T>(object @ref, string strArgumentName, Func<T> dumpVariablesFunc) => 
            Assert.Null(@ref, Assert.DumpVariables<T>(strArgumentName, dumpVariablesFunc));

        /// <summary>
        /// Throws an assertion exception with number and severity suffixes if a boolean value is false.
        /// </summary>
        /// <param name="bValue">A boolean value.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the boolean value is false.</exception>
        public static void True([MarshalAs(UnmanagedType.U1)] bool bValue)
        {
            DebugCheck.Verify(bValue);
            if (!bValue)
                throw new EStabiException(1095500253, XSeverity.CommandFatal);
        }

        /// <summary>
        /// Throws an assertion exception with a dumped variable list and number and severity suffixes if a boolean value is false.
        /// </summary>
        /// <typeparam name="T">A type.</typeparam>
        /// <param name="bValue">A boolean value.</param>
        /// <param name="dumpVariablesFunc">A function to dump the variables of interest.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the boolean value is false.</exception>
        public static void True<T>([MarshalAs(UnmanagedType.U1)] bool bValue, Func<T> dumpVariablesFunc)
        {
            DebugCheck.Verify(bValue);
            if (!bValue)
                throw new EStabiException(1095500254, XSeverity.CommandFatal, Assert.DumpVariables<T>(dumpVariablesFunc));
        }

        /// <summary>
        /// Throws an assertion exception with number and severity suffixes if the type and the object's type differ.
        /// </summary>
        /// <param name="expectedType">A type.</param>
        /// <param name="value">An object who's type is compared with the first argument.</param>
        /// <exception cref="Melvemex.Shared.General.Exceptions.EStabiException">Thrown when the type and the object's type differ.</exception>
        public static void IsOfType(Type expectedType, object value)
        {
            // Both arguments must be non-null. A null value is reported with the not-null error
            // rather than as a type mismatch.
            Assert.NotNull((object)expectedType);
            Assert.NotNull(value);
            Type type = value.GetType();
            // The types must match exactly. A derived type or an interface implementation fails,
            // because no assignability check is made.
            DebugCheck.Verify(expectedType == type);
            // Only the short type names are reported, so two types with the same name in different
            // namespaces would show identical names.
            if (expectedType != type)
                throw new EStabiException(1095500247, XSeverity.CommandFatal, (object)expectedType.Name, (object)type.Name);
        }

        /// <summary>
        /// The explanation overloads share this helper, so the failure text is always the localized
        /// string 7766, then the explanation, then the dump block from the overload below.
        /// </summary>
        private static string DumpVariables<T>(
            string explanation,
            Func<T> dumpVariablesFunc)
        {
            return Localization.StringTable.GetString(7766) + explanation + Assert.DumpVariables<T>(dumpVariablesFunc);
        }

        /// <summary>
        /// A failing dumpVariablesFunc must not replace the assertion error being raised. Any
        /// exception from the func or the dumper is swallowed, and the message then carries no
        /// dump.
        /// </summary>
        private static string DumpVariables<T>(
            Func<T> dumpVariablesFunc)
        {
            // An empty result adds nothing to the message. That happens when the dump fails,
            // because the header and newlines are only appended after the func and the dumper both
            // succeed.
            string str = string.Empty;
            try
            {
                // The func is invoked here, so in overloads that build the dump inside their
                // failing branch, its cost is paid only when the check fails.
                str = str + Environment.NewLine + Localization.StringTable.GetString(7798) + Environment.NewLine + VariableDumper.Dump((object)dumpVariablesFunc());
            }
            catch
            {
            }
            // This returns either an empty string or a block that starts with a newline, so the
            // caller can append it directly after other text.
            return str;
        }

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public Assert()
        {
            // Every instance construction runs the module initializer. The static members do not
            // run it.
            Startup.ModuleInitializer.Initialize();
        }
    }
}
