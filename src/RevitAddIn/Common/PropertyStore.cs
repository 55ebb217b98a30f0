/*
 * Keeps one process-wide string dictionary behind a lazily created singleton, and every instance
 * method goes through Instance(). Any PropertyStore object, including one created through COM,
 * therefore shares the same state. The store starts inactive, so reads return null and writes are
 * dropped until Enable or CreateProps creates an empty dictionary. Disable discards every stored
 * value.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace RevitAddIn.Common
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid(@"73CE7235-D265-40DD-BB33-642710AC6783")]
    public class PropertyStore : IPropertyStore
    {
        private static PropertyStore instance;

        private Dictionary<string, string> _props;

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsActive()
        {
            return Instance()._props != null;
        }

        public virtual string GetProperty(string sPropName)
        {
            string result = null;

            if (IsActive())
            {
                // TryGetValue leaves result null for a missing key and throws
                // ArgumentNullException for a null name.
                Instance()._props.TryGetValue(sPropName, out result);
            }

            return result;
        }

        public virtual void SetProperty(string sPropName, string sPropValue)
        {
            if (IsActive())
            {
                Instance()._props[sPropName] = sPropValue;
            }
        }

        public virtual void Enable()
        {
            // Calling Enable again replaces the dictionary, so earlier values are lost.
            CreateProps();
        }

        public virtual void Disable()
        {
            Instance()._props = null;
        }

        public static void CreateProps()
        {
            Instance()._props = new Dictionary<string, string>();
        }

        public static PropertyStore Instance()
        {
            if (instance == null)
            {
                instance = new PropertyStore();
                instance._props = null;
            }

            return instance;
        }

        public PropertyStore()
        {
            RuntimeGuard.Instance.Verify();
        }

        static PropertyStore()
        {
            RuntimeGuard.Instance.Verify();
        }
    }
}
