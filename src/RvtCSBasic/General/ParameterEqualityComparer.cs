/*
 * Compares Revit parameters by their Id, so two distinct Parameter objects with the same Id match
 * in sets and dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using Autodesk.Revit.DB;
namespace RvtCSBasic.General
{
    public class ParameterEqualityComparer : IEqualityComparer<Parameter>
    {
        public bool Equals(Parameter parameter1, Parameter parameter2)
        {
            if (parameter1 != null && parameter2 != null)
            {
                return parameter1.Id.Equals(parameter2.Id);
            }

            // Two nulls are equal, and a null never equals a non-null.
            return parameter1 == null && parameter2 == null;
        }
        public int GetHashCode(Parameter parameter)
        {
            // Null parameters hash to 0, which keeps hashing consistent with Equals.
            return parameter == null || parameter.Id == null ? 0 : parameter.Id.GetHashCode();
        }
    }
}
