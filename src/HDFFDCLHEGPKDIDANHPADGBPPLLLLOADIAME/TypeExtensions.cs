/*
 * Extension methods that find a public constructor or method by exact parameter types, passing
 * straight to Type.GetConstructor and Type.GetMethod, which return null when nothing matches.
 */
using System;
using System.Collections.Concurrent;
using System.Linq.Expressions;
using System.Reflection;

namespace HDFFDCLHEGPKDIDANHPADGBPPLLLLOADIAME
{
    internal static class TypeExtensions
    {
        internal static ConstructorInfo FindConstructor(this Type type, params Type[] types)
        {
            return type.GetConstructor(types);
        }

        internal static MethodInfo FindMethod(
            this Type type,
            string name,
            params Type[] types)
        {
            return type.GetMethod(name, types);
        }
    }
}
