/*
 * Finds a readable name for a failure id by reflecting over the static properties of every nested
 * group in Revit's BuiltInFailures.
 */
using System;
using System.Reflection;
using Autodesk.Revit.DB;

namespace SwitchRangeConfigurator.FailureHandling
{
    public static class FailureDefinitionIdExtensions
    {
        #region Public members

        /// <summary>
        /// Compares each property value with the id and builds a delimited name from the class,
        /// group and property names. Returns an empty string when nothing matches, and the last
        /// match if several do.
        /// </summary>
        public static string GetBuiltInFailureName(this FailureDefinitionId failureDefinitionId)
        {
            string failureName = string.Empty;

            foreach (Type failureGroup in typeof(BuiltInFailures).GetNestedTypes())
            {
                foreach (PropertyInfo property in failureGroup.GetProperties())
                {
                    // Passes a null target because the properties are read as static.
                    object value = property.GetValue(null, null);
                    if (value is FailureDefinitionId && failureDefinitionId == value as FailureDefinitionId)
                    {
                        failureName = typeof(BuiltInFailures).Name + Type.Delimiter + failureGroup.Name +
                                      Type.Delimiter + property.Name;
                    }
                }
            }

            return failureName;
        }

        #endregion
    }
}
