using System.Collections.Generic;

namespace Melvemex.Shared.General.TransferLayer.DictionarySystem
{
    /// <summary>
    /// The value of a DTO-typed property: the references to its child records, in order.
    /// </summary>
    public class DTOReferenceCollection
    {
        private readonly List<SoftDTOReference> references = new List<SoftDTOReference>();

        public int Count => references.Count;

        public SoftDTOReference this[int index] => references[index];

        public void Add(SoftDTOReference reference) => references.Add(reference);
    }
}
