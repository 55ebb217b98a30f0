/*
 * Guard checks that pass their condition to AssertMonitor.Check and then, when the condition
 * fails, throw an EStabiException with a fixed error code, CommandFatal severity and, for most
 * checks, the compared values as parameters. Each check hands the condition to the monitor before
 * deciding whether to throw. Checks on lists, strings and types call NotNull first, so a null
 * argument throws the NotNull error code rather than the check's own code. Raise instead forwards
 * a code to ErrorRaiser.Current.
 */
namespace Melvemex.Shared.General.Asserts
{
    using System;
    using System.Collections;
    using SharedRuntime.Diagnostics;

    /// <summary>
    /// An instance carries no state; constructing one only runs
    /// SharedRuntime.ModuleInitializer.EnsureInitialized, which the static checks do not call.
    /// </summary>
    public class Assert
    {
        public Assert()
        {
            SharedRuntime.ModuleInitializer.EnsureInitialized();
        }

        #region Public Methods

        /// <summary>
        /// A null list fails inside NotNull before Count is read; a list with one or more items
        /// throws code 1095500243 with no parameters.
        /// </summary>
        public static void IsEmpty(IList list)
        {
            NotNull(list);

            AssertMonitor.Check(list.Count == 0);
            if (list.Count > 0)
            {
                throw new Melvemex.Shared.General.Exceptions.EStabiException(1095500243,
                    Melvemex.Shared.General.Langerr.XSeverity.CommandFatal);
            }
        }

        /// <summary>
        /// Because NotNull runs first, a null string throws the NotNull error, so only a
        /// zero-length string passes; a non-empty value becomes the sole exception parameter, e.g.
        /// "abc" gives {"abc"}.
        /// </summary>
        public static void IsEmpty(string str)
        {
            NotNull(str);

            AssertMonitor.Check(string.IsNullOrEmpty(str));
            if (!string.IsNullOrEmpty(str))
            {
                throw new Melvemex.Shared.General.Exceptions.EStabiException(1095500244,
                    Melvemex.Shared.General.Langerr.XSeverity.CommandFatal, new object[] {str});
            }
        }

        /// <summary>
        /// String == compares ordinally and case-sensitively, and two nulls count as equal; "a"
        /// against "A" throws with parameters {expected, actual}.
        /// </summary>
        public static void AreEqual(string strExpected, string strActual)
        {
            AssertMonitor.Check(strExpected == strActual);
            if (strExpected != strActual)
            {
                throw new Melvemex.Shared.General.Exceptions.EStabiException(1095500159,
                    Melvemex.Shared.General.Langerr.XSeverity.CommandFatal, new object[] {strExpected, strActual});
            }
        }

        /// <summary>
        /// Exact comparison with no tolerance: 0.1 + 0.2 against 0.3 throws, and NaN never equals
        /// itself, so AreEqual(NaN, NaN) throws.
        /// </summary>
        public static void AreEqual(double dblExpected, double dblActual)
        {
            AssertMonitor.Check(dblExpected == dblActual);
            if (dblExpected != dblActual)
            {
                throw new Melvemex.Shared.General.Exceptions.EStabiException(1095500157,
                    Melvemex.Shared.General.Langerr.XSeverity.CommandFatal, new object[] {dblExpected, dblActual});
            }
        }

        public static void AreEqual(int iExpected, int iActual)
        {
            AssertMonitor.Check(iExpected == iActual);
            if (iExpected != iActual)
            {
                throw new Melvemex.Shared.General.Exceptions.EStabiException(1095500158,
                    Melvemex.Shared.General.Langerr.XSeverity.CommandFatal, new object[] {iExpected, iActual});
            }
        }

        /// <summary>
        /// MarshalAs U1 only affects how the bool is marshalled to unmanaged code; managed callers
        /// pass a normal bool, and true throws.
        /// </summary>
        public static void False([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bValue)
        {
            AssertMonitor.Check(!bValue);
            if (bValue)
            {
                throw new Melvemex.Shared.General.Exceptions.EStabiException(1095500245,
                    Melvemex.Shared.General.Langerr.XSeverity.CommandFatal);
            }
        }

        /// <summary>
        /// Strict bound with the minimum first and the actual value second: Greater(5, 5) throws
        /// with {5, 5}, Greater(5, 5.1) passes.
        /// </summary>
        public static void Greater(double dblMinimum, double dblActual)
        {
            AssertMonitor.Check((dblActual > dblMinimum));
            if (dblActual <= dblMinimum)
            {
                throw new Melvemex.Shared.General.Exceptions.EStabiException(1095500227,
                    Melvemex.Shared.General.Langerr.XSeverity.CommandFatal, new object[] {dblMinimum, dblActual});
            }
        }

        /// <summary>
        /// The byte is 1 exactly when iActual &gt; iMinimum, so num &gt; 0 reports that same test;
        /// Greater(3, 3) gives num 0 and throws code 1095500228 with {3, 3}.
        /// </summary>
        public static void Greater(int iMinimum, int iActual)
        {
            byte num;
            if (iActual > iMinimum)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }

            AssertMonitor.Check(num > 0);
            if (iActual <= iMinimum)
            {
                throw new Melvemex.Shared.General.Exceptions.EStabiException(1095500228,
                    Melvemex.Shared.General.Langerr.XSeverity.CommandFatal, new object[] {iMinimum, iActual});
            }
        }

        /// <summary>
        /// Inclusive bound: GreaterOrEqual(5, 5) passes, GreaterOrEqual(5, 4.9) throws with {5,
        /// 4.9}.
        /// </summary>
        public static void GreaterOrEqual(double dblMinimum, double dblActual)
        {
            AssertMonitor.Check((dblActual >= dblMinimum));
            if (dblActual < dblMinimum)
            {
                throw new Melvemex.Shared.General.Exceptions.EStabiException(1095500229,
                    Melvemex.Shared.General.Langerr.XSeverity.CommandFatal, new object[] {dblMinimum, dblActual});
            }
        }

        public static void GreaterOrEqual(int iMinimum, int iActual)
        {
            AssertMonitor.Check((iActual >= iMinimum));
            if (iActual < iMinimum)
            {
                throw new Melvemex.Shared.General.Exceptions.EStabiException(1095500230,
                    Melvemex.Shared.General.Langerr.XSeverity.CommandFatal, new object[] {iMinimum, iActual});
            }
        }

        /// <summary>
        /// Reports nothing to AssertMonitor and throws nothing itself; what happens to the code
        /// depends on the object ErrorRaiser.Current returns.
        /// </summary>
        public static void Raise(int iCode)
        {
            ErrorRaiser.Current.Raise(iCode);
        }

        /// <summary>
        /// Both bounds are inclusive: InRange(0, 10, 10) passes and 10.5 throws; the bounds are not
        /// checked against each other, so with minimum 10 and maximum 0 every value throws.
        /// </summary>
        public static void InRange(double dblMinimum, double dblMaximum, double dblActual)
        {
            AssertMonitor.Check(dblActual >= dblMinimum && dblActual <= dblMaximum);
            if (dblActual < dblMinimum || dblActual > dblMaximum)
            {
                throw new Melvemex.Shared.General.Exceptions.EStabiException(1095500232,
                    Melvemex.Shared.General.Langerr.XSeverity.CommandFatal, new object[] {dblMinimum, dblMaximum, dblActual});
            }
        }

        /// <summary>
        /// !(iActual &gt; iMaximum) equals iActual &lt;= iMaximum, so the monitored condition and
        /// the throw test are exact complements; parameters go out as {min, max, actual}.
        /// </summary>
        public static void InRange(int iMinimum, int iMaximum, int iActual)
        {
            AssertMonitor.Check(iActual >= iMinimum && !(iActual > iMaximum));
            if (iActual < iMinimum || iActual > iMaximum)
            {
                throw new Melvemex.Shared.General.Exceptions.EStabiException(1095500233,
                    Melvemex.Shared.General.Langerr.XSeverity.CommandFatal, new object[] {iMinimum, iMaximum, iActual});
            }
        }

        /// <summary>
        /// Strict upper bound with the maximum first: Less(10, 10) throws, Less(10, 9) passes.
        /// </summary>
        public static void Less(double dblMaximum, double dblActual)
        {
            AssertMonitor.Check((dblActual < dblMaximum));
            if (dblActual >= dblMaximum)
            {
                throw new Melvemex.Shared.General.Exceptions.EStabiException(1095500255,
                    Melvemex.Shared.General.Langerr.XSeverity.CommandFatal, new object[] {dblMaximum, dblActual});
            }
        }

        public static void Less(int iMaximum, int iActual)
        {
            AssertMonitor.Check((iActual < iMaximum));
            if (iActual >= iMaximum)
            {
                throw new Melvemex.Shared.General.Exceptions.EStabiException(1095500256,
                    Melvemex.Shared.General.Langerr.XSeverity.CommandFatal, new object[] {iMaximum, iActual});
            }
        }

        /// <summary>
        /// Inclusive upper bound: LessOrEqual(10, 10) passes, LessOrEqual(10, 10.5) throws with
        /// {10, 10.5}.
        /// </summary>
        public static void LessOrEqual(double dblMaximum, double dblActual)
        {
            AssertMonitor.Check((dblActual <= dblMaximum));
            if (dblActual > dblMaximum)
            {
                throw new Melvemex.Shared.General.Exceptions.EStabiException(1095500257,
                    Melvemex.Shared.General.Langerr.XSeverity.CommandFatal, new object[] {dblMaximum, dblActual});
            }
        }

        public static void LessOrEqual(int iMaximum, int iActual)
        {
            AssertMonitor.Check((iActual <= iMaximum));
            if (iActual > iMaximum)
            {
                throw new Melvemex.Shared.General.Exceptions.EStabiException(1095500258,
                    Melvemex.Shared.General.Langerr.XSeverity.CommandFatal, new object[] {iMaximum, iActual});
            }
        }

        /// <summary>
        /// A null list throws the NotNull code; an empty list throws 1095500248 with no parameters.
        /// </summary>
        public static void IsNotEmpty(IList list)
        {
            NotNull(list);

            AssertMonitor.Check((list.Count > 0));
            if (list.Count == 0)
            {
                throw new Melvemex.Shared.General.Exceptions.EStabiException(1095500248,
                    Melvemex.Shared.General.Langerr.XSeverity.CommandFatal);
            }
        }

        /// <summary>
        /// After NotNull only a zero-length string can fail; whitespace such as " " passes because
        /// only length is tested.
        /// </summary>
        public static void IsNotEmpty(string str)
        {
            NotNull(str);

            AssertMonitor.Check(!string.IsNullOrEmpty(str));
            if (string.IsNullOrEmpty(str))
            {
                throw new Melvemex.Shared.General.Exceptions.EStabiException(1095500249,
                    Melvemex.Shared.General.Langerr.XSeverity.CommandFatal);
            }
        }

        /// <summary>
        /// strName goes only into the exception parameters; the overload without a name throws a
        /// different code with no parameters.
        /// </summary>
        public static void NotNull(object obj, string strName)
        {
            AssertMonitor.Check(obj != null);
            if (obj == null)
            {
                throw new Melvemex.Shared.General.Exceptions.EStabiException(1095500250,
                    Melvemex.Shared.General.Langerr.XSeverity.CommandFatal, new object[] {strName});
            }
        }

        /// <summary>
        /// IsEmpty, IsNotEmpty and IsType rely on this, so their null arguments throw 1095499821; a
        /// boxed value type is never null and always passes.
        /// </summary>
        public static void NotNull(object obj)
        {
            AssertMonitor.Check(obj != null);
            if (obj == null)
            {
                throw new Melvemex.Shared.General.Exceptions.EStabiException(1095499821,
                    Melvemex.Shared.General.Langerr.XSeverity.CommandFatal);
            }
        }

        /// <summary>
        /// The non-null object itself becomes the exception parameter.
        /// </summary>
        public static void Null(object @ref)
        {
            AssertMonitor.Check(@ref == null);
            if (@ref != null)
            {
                throw new Melvemex.Shared.General.Exceptions.EStabiException(1095500251,
                    Melvemex.Shared.General.Langerr.XSeverity.CommandFatal, new object[] {@ref});
            }
        }

        public static void True([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bValue)
        {
            AssertMonitor.Check(bValue);
            if (!bValue)
            {
                throw new Melvemex.Shared.General.Exceptions.EStabiException(1095500253,
                    Melvemex.Shared.General.Langerr.XSeverity.CommandFatal);
            }
        }

        /// <summary>
        /// Requires an exact runtime type match, so a subclass fails: IsType(typeof(Exception), new
        /// ArgumentException()) throws with {"Exception", "ArgumentException"}, using short
        /// Type.Name values without namespaces.
        /// </summary>
        public static void IsType(Type expectedType, object obj)
        {
            NotNull(expectedType);

            NotNull(obj);

            Type type = obj.GetType();
            AssertMonitor.Check(expectedType == type);
            if (expectedType != type)
            {
                throw new Melvemex.Shared.General.Exceptions.EStabiException(1095500247,
                    Melvemex.Shared.General.Langerr.XSeverity.CommandFatal, new object[] {expectedType.Name, type.Name});
            }
        }

        #endregion
    }
}
