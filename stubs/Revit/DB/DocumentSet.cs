// Stands in for Revit's API: Autodesk.Revit.DB.DocumentSet.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB;

public class DocumentSet : IEnumerable
{
    readonly List<Document> documents = new List<Document>();
    public int Size => documents.Count;
    public bool IsEmpty => documents.Count == 0;
    public bool Insert(Document document) { if (documents.Contains(document)) return false; documents.Add(document); return true; }
    public void Erase(Document document) => documents.Remove(document);
    public IEnumerator GetEnumerator() => documents.GetEnumerator();
}
