using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using Autodesk.Revit.DB;

using Melvemex.MiriNor.Shared.Revit.BL.General;

using Autodesk.Revit.DB.Electrical;
using RevitAdditionFunctions;

namespace RevitAdditionFunctions.BL.Extensions
{
    public static class ParameterSetExtensions
    {
        /// <summary>
        /// Returns a <see cref="List<KeyValuePair<string, object>>"/> containing all  <see cref="Autodesk.Revit.DB.Parameter"/>s 
        /// in a <see cref="Autodesk.Revit.DB.ParameterSet"/> with their name and value.
        /// </summary>
        /// <param name="ps">The <see cref="Autodesk.Revit.DB.ParameterSet"/></param>
        /// <returns>a <see cref="List<KeyValuePair<string, object>>"/>.
        /// A <see cref="KeyValuePair<TKey, TValue>"/> represents a single Parameter with its name and value.</returns>

        public static List<KeyValuePair<string, object>> GetNamesValuesList(this ParameterSet ps)
        {
            // One entry per parameter, in set order. Names are not unique, so duplicate keys can
            // occur, which is why this is a list and not a dictionary.
            var lstA = ps.Cast<Parameter>().Select(item => new KeyValuePair<string, object>(item.Definition.Name, item.GetValue())).ToList();
            return lstA;
        }

        /// <summary>
        /// Builds one line per parameter with three left-aligned columns: name, built-in parameter
        /// and value.
        /// </summary>
        public static string GetNamesBuiltInParametersValuesAsString(this ParameterSet ps)
        {
            //collect name, BuiltIn parameter and value, ordered by name
            var lstFiltered = ps.Cast<Parameter>().Select(item => new Tuple<string, BuiltInParameter, object>(
                item.Definition.Name, item.GetBuiltInParameter(), item.GetValue()))
                .OrderBy(item => item.Item1).ToList();

            //take longest ParameterName 
            int nameMaxLen = lstFiltered.Where(item => item.Item1 != null).Select(item => item.Item1.Length).DefaultIfEmpty(0).Max();
            //take longest BuiltIn ParameterTypes
            int builtInLen = lstFiltered.Where(item => item.Item2 != BuiltInParameter.INVALID).Select(item => item.Item2.ToString().Length).DefaultIfEmpty(0).Max();

            //apply formatting and combine strings.
            var prmsString = lstFiltered.Select(item =>
                (item.Item1 != null ? item.Item1 : "not available").PadRight(nameMaxLen + 1) + 
                (item.Item2 != BuiltInParameter.INVALID  ? item.Item2.ToString() : "").PadRight(builtInLen + 1) + 
                (item.Item3 != null ? item.Item3.ToString() : "not available"));

            return string.Join(Environment.NewLine, prmsString);
        }
    }
}
