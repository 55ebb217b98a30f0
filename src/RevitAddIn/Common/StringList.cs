/*
 * A COM-visible StringCollection whose count, indexer, Add and Clear forward to the base class.
 * The new virtual members hide the non-virtual base ones, so overrides in derived types apply
 * through a StringList reference but not through a StringCollection reference.
 */
using System;

namespace RevitAddIn.Common
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("A0234B44-5C95-4e9a-A1BA-9D92C0ECBD79")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class StringList : System.Collections.Specialized.StringCollection, IStringList
    {
        public virtual new System.Int32 Count
        {
            get { return base.Count; }
        }
        public virtual new string this[System.Int32 intIndex]
        {
            get { return base[intIndex]; }
            set { base[intIndex] = value; }
        }
        public virtual new System.Int32 Add(string value)
        {
            return base.Add(value);
        }
        public virtual new void Clear()
        {
            base.Clear();
        }

        public StringList() : base()
        {
            RuntimeGuard.Instance.Verify();
        }
    }
}
