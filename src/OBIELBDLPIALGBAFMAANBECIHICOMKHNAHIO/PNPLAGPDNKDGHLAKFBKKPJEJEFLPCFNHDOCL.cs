using System.Collections.Generic;

namespace OBIELBDLPIALGBAFMAANBECIHICOMKHNAHIO
{
    /// <summary>
    /// The values of one property path on several objects: DorriZo's MultipleItemsValue.
    /// </summary>
    public class PNPLAGPDNKDGHLAKFBKKPJEJEFLPCFNHDOCL : DorriZo.UserControlElement.MultipleItemsValue
    {
        public PNPLAGPDNKDGHLAKFBKKPJEJEFLPCFNHDOCL(IEnumerable<object> editedObjects, string memberPath) : base(editedObjects, memberPath)
        {
        }

        public bool CLOEAOHNAELHEAMOEIJNGGGFKGBIIBNOIFCB(object value) => IsInitialValue(value);
    }
}
