/*
 * Walks an object graph by reflection and appends indented lines to one StringBuilder, using a new
 * instance per Serialize call so the buffer and visited set start empty. Scalars and strings
 * become single lines, and collections list their items. Other objects list their public instance
 * fields and properties by name, with each value one level deeper. A non-collection object is
 * recorded by identity hash before its members are walked, so a later visit writes a reference
 * line with its type name instead of recursing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Windows;


namespace RevitAddIn.Common
{
    /// <summary>
    /// Writes an object graph as indented text using only reflection.
    /// </summary>
    public class ReflectionSerializer
    {
        /// <summary>
        /// Holds identity hash codes of visited non-collection objects, so two different objects with
        /// equal identity hash codes count as visited.
        /// </summary>
        HashSet<Int32> ipFound = new HashSet<Int32>();

        /// <summary>
        /// Holds the current nesting depth, which is raised around each nested value and lowered
        /// afterwards; Write multiplies it by Ntab to get the indent.
        /// </summary>
        Int32 ntab;

        StringBuilder sb;

        /// <summary>
        /// Holds the number of spaces per nesting level, which the public Serialize sets to 2.
        /// </summary>
        Int32 Ntab;

        private ReflectionSerializer(Int32 NeuesNtab)
        {
            RuntimeGuard.Instance.Verify();

            Ntab = NeuesNtab;

            sb = new StringBuilder();

            ipFound = new HashSet<Int32>();
        }

        /// <summary>
        /// Raw serializer 
        /// </summary>
        /// <param name="oraw">
        /// The object to serialize
        /// </param>
        /// <returns>
        /// String with the serialized object
        /// </returns>

        public static System.String Serialize(System.Object oraw)
        {
            return Serialize(oraw, 2);
        }

        /// <summary>
        /// Checks whether an object with the same hash code was already visited.
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        bool ContainsHashCode(System.Object o)
        {
            if (o == null)
                return false;

            // Equality is by identity hash code only, so a GetHashCode override by value is ignored.
            return ipFound.Contains(System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(o));
        }

        static System.String Serialize(System.Object oraw, Int32 intent)
        {
            var t = new ReflectionSerializer(intent);

            return t.ToJSon(oraw);
        }

        /// <summary>
        /// Every recursive call appends to sb and returns the whole buffer so far, and only the
        /// outermost return reaches the caller.
        /// </summary>
        System.String ToJSon(System.Object raw)
        {
            if (raw == null || raw is System.ValueType || raw is string)
            {
                this.Write(ToStringWithType(raw));
            }
            else
            {
                System.Type objectType = raw.GetType();

                // Collections are not recorded, so a list reached twice is written out twice.
                if (typeof(IEnumerable).IsAssignableFrom(objectType) == false)
                {
                    ipFound.Add(System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(raw));
                }

                IEnumerable collection = raw as IEnumerable;

                if (collection != null)
                {
                    foreach (Object o in collection)
                    {
                        // Nested collections other than strings are indented one level, while
                        // other items stay at the collection's own level.
                        if (o is IEnumerable && !(o is System.String))
                        {
                            this.ntab++;
                            this.ToJSon(o);
                            this.ntab--;
                        }
                        else
                        {

                            if (this.ContainsHashCode(o))
                            {
                                Write(EncodedStrings.Table.Get(7408), o.GetType().FullName);
                            }
                            else
                            {
                                this.ToJSon(o);
                            }
                        }
                    }
                }
                else
                {
                    // Only public instance fields and properties are read; indexed properties are
                    // skipped.
                    MemberInfo[] infos = raw.GetType().GetMembers(BindingFlags.Instance | BindingFlags.Public);

                    foreach (MemberInfo info in infos)
                    {
                        FieldInfo finfo = info as FieldInfo;

                        PropertyInfo pinfo = info as PropertyInfo;


                        if (finfo != null || (pinfo != null && pinfo.GetIndexParameters().Length == 0))
                        {
                            Type Typ = finfo != null ? finfo.FieldType : pinfo.PropertyType;

                            // A getter that throws surfaces from GetValue as a
                            // TargetInvocationException and ends the whole serialization.
                            Object value = finfo != null ? finfo.GetValue(raw) : pinfo.GetValue(raw, null);

                            // The test uses the declared type. A property declared as object that
                            // holds an int takes the path below, where ToJSon writes the boxed int
                            // as one line, one level under the property name.
                            if (Typ.IsValueType || Typ == typeof(string))
                            {
                                this.Write(EncodedStrings.Table.Get(7494), info.Name, ToStringWithType(value));

                                continue;
                            }

                            bool isEnumerable = typeof(IEnumerable).IsAssignableFrom(Typ);


                            this.Write(info.Name);

                            // ContainsHashCode returns false for null, so a null member passes
                            // through ToJSon and is written as the null marker line.
                            bool fFound =
                                !isEnumerable && this.ContainsHashCode(value);

                            this.ntab++;

                            if (!fFound)
                            {
                                this.ToJSon(value);
                            }
                            else
                            {
                                Write(EncodedStrings.Table.Get(7408), value.GetType().FullName);
                            }

                            this.ntab--;
                        }
                    }
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Formats a single value for output.
        /// </summary>
        /// <param name="value">The object value to write</param>
        /// <returns>text representation of the value</returns>
        System.String ToStringWithType(System.Object value)
        {
            // Checks run in order, so DateTime gets its fixed format and a zero char becomes empty
            // before the general value-type case. That case uses ToString, which follows the
            // current culture for numbers.
            if (value == null)
            {
                return EncodedStrings.Table.Get(7514);
            }
            if (value is DateTime)
            {
                return ((DateTime)value).ToString(EncodedStrings.Table.Get(7526));
            }
            else if (value is string)
            {
                return string.Format(EncodedStrings.Table.Get(7576), value);
            }
            else if ((value is char) && ((char)value == char.MinValue))
            {
                return string.Empty;
            }
            else if (value is ValueType)
            {
                return value.ToString();
            }
            else if (value is IEnumerable)
            {
                return EncodedStrings.Table.Get(7590);
            }
            else
            {
                return EncodedStrings.Table.Get(7600);
            }

        }

        private void Write(System.String value, params System.Object[] args)
        {
            System.String tab = new System.String(' ', ntab * Ntab);

            // Formatting only when arguments are given lets preformatted text that contains
            // braces, such as string values, be written without String.Format throwing.
            if (args != null && args.Length > 0)
            {
                value = System.String.Format(value, args);
            }

            sb.AppendLine(tab + value);
        }
    }
}
