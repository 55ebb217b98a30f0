// Stands in for Revit's API: Autodesk.Revit.DB.ElementSet.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB;

public class ElementSet : IEnumerable
{
    readonly List<Element> elements = new List<Element>();
    public int Size => elements.Count;
    public bool IsEmpty => elements.Count == 0;
    public bool Insert(Element element) { if (elements.Contains(element)) return false; elements.Add(element); return true; }
    public bool Contains(Element element) => elements.Contains(element);
    public void Clear() => elements.Clear();
    public bool Erase(Element element) => elements.Remove(element);
    public IEnumerator GetEnumerator() => elements.GetEnumerator();
}
