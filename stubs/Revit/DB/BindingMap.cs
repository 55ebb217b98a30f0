// Stands in for Revit's API: Autodesk.Revit.DB.BindingMap.
using System.Collections.Generic;

namespace Autodesk.Revit.DB;

public class BindingMap
{
    readonly Dictionary<Definition, Binding> bindings = new Dictionary<Definition, Binding>();
    public int Size => bindings.Count;
    public Binding this[Definition key] => bindings.TryGetValue(key, out var b) ? b : null;
    public bool Contains(Definition key) => bindings.ContainsKey(key);
    public bool Insert(Definition key, Binding item) { if (bindings.ContainsKey(key)) return false; bindings[key] = item; return true; }
    public bool Remove(Definition key) => bindings.Remove(key);
}
