using System.Collections.Generic;

namespace OBIELBDLPIALGBAFMAANBECIHICOMKHNAHIO
{
    /// <summary>
    /// The values of one property path on several objects: DorriZo's MultipleItemsValue.
    /// </summary>
    public class EditedObjectsValue : DorriZo.UserControlElement.MultipleItemsValue
    {
        public EditedObjectsValue(IEnumerable<object> editedObjects, string memberPath) : base(editedObjects, memberPath)
        {
        }

        public bool MatchesInitialValue(object value) => IsInitialValue(value);
    }
}
