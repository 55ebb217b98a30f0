/*
 * A static constructor resolves an enum type by name from the assembly that defines Uri and caches
 * five of its members as integers, once per process. The type and member names come from numbered
 * string lookups.
 */
using System;
using System.Collections.Concurrent;
using System.Linq.Expressions;
using System.Reflection;
using CALVARA;
using static HDFFDCLHEGPKDIDANHPADGBPPLLLLOADIAME.TypeExtensions;

namespace HDFFDCLHEGPKDIDANHPADGBPPLLLLOADIAME
{
    internal static class ReflectedEnumValues
    {
        internal static readonly Type EnumType;
        internal static readonly int FirstValue;
        internal static readonly int SecondValue;
        internal static readonly int ThirdValue;
        internal static readonly int FourthValue;
        internal static readonly int FifthValue;

        static ReflectedEnumValues()
        {  
            EnumType = typeof(Uri).Assembly.GetType(IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(290458));
            // If the type is not found, EnumType stays null and all five values keep their default
            // of zero, so callers must check EnumType before using them.
            if (EnumType == null)
            {
                return;
            }
            // Enum.Parse throws when a name is not a member, so the static constructor fails and
            // any later use of the class raises TypeInitializationException.
            FirstValue = (int)Enum.Parse(EnumType, IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(290528));
            SecondValue = (int)Enum.Parse(EnumType, IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18548));
            ThirdValue = (int)Enum.Parse(EnumType, IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18610));
            FourthValue = (int)Enum.Parse(EnumType, IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18522));
            FifthValue = (int)Enum.Parse(EnumType, IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(290546));
        }
    }
}
