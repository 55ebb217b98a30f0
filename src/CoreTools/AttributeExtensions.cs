using System;
using System.Reflection;


namespace CoreTools
{
    public static class AttributeExtensions
    {
        /// <summary>
        /// Read custom attribute value of given object.
        /// </summary>
        /// <typeparam name="T">Type of attribute.</typeparam>
        /// <param name="enumVal">Enum instance where to search.</param>
        /// <returns>Attribute value.</returns>
        public static T GetAttribute<T>(object enumVal)
        {
            // The enum value is looked up by its name, so a value that has no named member, such
            // as a combined flag or an undefined number, makes GetMember return an empty array,
            // and indexing it throws. A null enumVal throws as well.
            object[] attributeArray = enumVal.GetType().GetMember(enumVal.ToString())[0].GetCustomAttributes(typeof(T), false);

            if (attributeArray.Length == 0)
            {
                // If the attribute is missing, the result is null for reference types, not an
                // exception.
                return default(T);
            }

            // When several attributes of the type are present, only the first one is returned.
            return (T)attributeArray[0];
        }
    }
}
