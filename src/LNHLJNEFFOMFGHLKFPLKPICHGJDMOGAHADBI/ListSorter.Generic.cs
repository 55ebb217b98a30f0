using System.Collections;
using System.Collections.Generic;
using LNHLJNEFFOMFGHLKFPLKPICHGJDMOGAHADBI;

namespace LNHLJNEFFOMFGHLKFPLKPICHGJDMOGAHADBI
{
    #region Class documentation
    /// <summary>
    /// ListSorter2.0 to accept Generic sorting.
    /// </summary>
    #endregion    
    public class ListSorter<T> : IComparer<T>
    {
        /// <summary>
        /// Values are passed to the non-generic sorter as objects and compared by their string
        /// form.
        /// </summary>
        private readonly ListSorter _sorter = new ListSorter();

        /// <summary>
        /// Constructor.
        /// </summary>
        public ListSorter()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }

        /// <summary>
        /// Compare implemented as a wrapper to Structured Alphanumeric tring comparison(SATC).
        /// </summary>
        /// <param name="x">First object to compare.</param>
        /// <param name="y">Second object to compare.</param>
        /// <returns>
        /// <para>-1: If A is smaller then B.</para>
        /// <para> 0: If A is equal to B.</para>
        /// <para> 1: If A is greater then B.</para>
        /// </returns>
        public int Compare(T x, T y)
        {
            // The same rules apply: an exception counts as equal, and null compares as an empty
            // string.
            return _sorter.Compare(x, y);
        }//method
    }//class
}//namespace
