/*
 * Uses reflection over the nested classes of Revit's BuiltInFailures for two debugging tasks. One
 * turns a FailureDefinitionId into a readable dotted path; the other lists every built-in failure
 * with its Guid as indented text.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

namespace Melvemex.MiriNor.Shared.Revit.BL.ValueDescription
{
    public static class Debug
    {
        public static string GetFailureDefinitionIdCode(this Autodesk.Revit.DB.FailureDefinitionId pFailureDefinitionId)
        {
            string refFailureCode = string.Empty;
            // Scans every nested class and every property without stopping early, so when several
            // properties match, the last one found wins; if none matches, the result stays empty.
            foreach (Type aInnerClassType in new List<Type>(typeof(Autodesk.Revit.DB.BuiltInFailures).GetNestedTypes()))
            {
                foreach (System.Reflection.PropertyInfo aInnerClassTypeProp in new List<System.Reflection.PropertyInfo>(aInnerClassType.GetProperties()))
                {
                    // Passing null as the target reads the property as a static member, which is
                    // how these failure ids are held.
                    object aNewObj = aInnerClassTypeProp.GetValue(null, null);
                    if (aNewObj is Autodesk.Revit.DB.FailureDefinitionId)
                    {
                        Autodesk.Revit.DB.FailureDefinitionId aProp = aNewObj as Autodesk.Revit.DB.FailureDefinitionId;
                        if (pFailureDefinitionId == aProp)
                        {
                            // Type.Delimiter is a dot, so the result joins BuiltInFailures, the
                            // nested class name and the property name with dots.
                            refFailureCode = typeof(Autodesk.Revit.DB.BuiltInFailures).Name //BuiltInFailures
                                + Type.Delimiter.ToString()
                                + aInnerClassType.Name + Type.Delimiter.ToString()
                                + aInnerClassTypeProp.Name;
                        }
                    }
                }
            }
            return refFailureCode;
        }


        public static string DebugCollectDesciption()
        {
            StringBuilder aString = new StringBuilder();
            Type aBuildInFailure = typeof(Autodesk.Revit.DB.BuiltInFailures);
            aString.AppendLine(aBuildInFailure.FullName);
            foreach (Type aInnerClassType in new List<Type>(aBuildInFailure.GetNestedTypes()))
            {
                // Three spaces indent each nested class under the root name, and six spaces indent
                // each failure line.
                aString.AppendLine(string.Empty.PadRight(3) + aInnerClassType.FullName);
                foreach (System.Reflection.PropertyInfo aInnerClassTypeProp in new List<System.Reflection.PropertyInfo>(aInnerClassType.GetProperties()))
                {
                    object aNewObj = aInnerClassTypeProp.GetValue(null, null);
                    if (aNewObj is Autodesk.Revit.DB.FailureDefinitionId)
                    {
                        Autodesk.Revit.DB.FailureDefinitionId aProp = aNewObj as Autodesk.Revit.DB.FailureDefinitionId;
                        // The full dotted name is padded to 120 characters so the Guids after it
                        // line up in a column, unless a name runs longer than that.
                        aString.AppendLine(string.Empty.PadRight(6) +
                            (aInnerClassType.FullName + Type.Delimiter.ToString() + aInnerClassTypeProp.Name).PadRight(120) + " " + aProp.Guid.ToString());
                    }
                }
            }
            return aString.ToString();
        }
    }
}
