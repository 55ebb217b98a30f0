// Stands in for Revit's API: Autodesk.Revit.DB.ParameterSet.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB;

public class ParameterSet : IEnumerable
{
    readonly List<Parameter> parameters = new List<Parameter>();
    public int Size => parameters.Count;
    public bool IsEmpty => parameters.Count == 0;
    public bool Insert(Parameter parameter) { if (parameters.Contains(parameter)) return false; parameters.Add(parameter); return true; }
    public bool Remove(Parameter parameter) => parameters.Remove(parameter);
    public IEnumerator GetEnumerator() => parameters.GetEnumerator();
}
