// Stands in for Revit's API (not Revit): a plain in-memory replacement so the add-in builds and runs without Revit.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    /// <summary>An in-memory document: its elements and the transaction open on it.</summary>
    public class Document
    {
        public Document(string title) { Title = title; }

        public string Title { get; }

        public bool IsFamilyDocument { get; set; }

        public List<Element> Elements { get; } = new List<Element>();

        public bool IsModifiable => OpenTransactions > 0;

        internal int OpenTransactions { get; set; }

        internal int OpenGroups { get; set; }

        internal void CheckModifiable()
        {
            if (!IsModifiable)
            {
                throw new Exceptions.ModificationOutsideTransactionException("The document can only be changed inside a transaction.");
            }
        }
    }
}
