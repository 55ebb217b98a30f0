using System;
using System.Collections;

namespace JDHJJHJNHMPDDBMPJFELIPJPJEBNMJJBKCOC
{
    // <summary>
    // A strongly typed collection of <see cref="KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK"/> objects.
    // </summary>
    public class ItemCollection : ICollection, IList, ICloneable
    {
        private KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK[] m_array;
        private int m_count;
        private int m_version;

        #region Static Wrappers

        /// <summary>
        /// The wrapper holds a reference to the given list rather than a copy, so later edits to
        /// that list show through the read-only view.
        /// </summary>
        public static ItemCollection ReadOnly(ItemCollection collection)
        {if (collection == null) {throw new ArgumentNullException("a");}
        return new ReadOnlyItemCollection(collection);}
        #endregion

        #region Construction

        // <summary>
        // Initialize a new instance of the <see cref="ItemCollection"/> class.
        // </summary>
        public ItemCollection()
        {
            // Default capacity of 16; the array grows by doubling in EnsureCapacity as items are
            // added.
            m_array = new KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK[16];
        }

        // <summary>
        // Initialize a new instance of the <see cref="ItemCollection"/> class.
        // </summary>
        //<param name="initialCapacity">
        // The initial capacity of the collection.
        // </param>
        public ItemCollection(int  initialCapacity)
        {
            // A capacity of zero is allowed; the first Add then grows the array to 16, because
            // EnsureCapacity treats an empty array specially.
            m_array = new KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK[initialCapacity];
        }

        // <summary>
        // Initialize a new instance of the <see cref="ItemCollection"/> class.
        // </summary>
        //<param name="collection">
        // A <see cref="ItemCollection"/> collection to copy elements from.
        // </param>
        public ItemCollection(ItemCollection collection)
        {
            // The array is sized exactly to the source count, so AddRange fits without growing.
            m_array = new KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK[collection.Count];
            AddRange(collection);
        }

        // <summary>
        // Initialize a new instance of the <see cref="ItemCollection"/> class.
        // </summary>
        //<param name="items">
        // An array of <see cref="KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK"/> objects with which to intialize the collection.
        // </param>
        public ItemCollection(KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK[] items)
        {
            m_array = new KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK[items.Length];
            AddRange(items);
        }

        // <summary>
        // Initialize a new instance of the <see cref="ItemCollection"/> class, containing elements
        // copied from an <see cref="ICollection"/>.
        // </summary>
        //<param name="collection">
        // The <see cref="ICollection"/> whose elements are to be added to the collection.
        // </param>
        public ItemCollection(ICollection  collection)
        {
            // Each element is cast during AddRange, so an element of another type throws
            // InvalidCastException partway through construction.
            m_array = new KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK[collection.Count];
            AddRange(collection);
        }

        /// <summary>
        /// Used only to select the storage-free constructor below.
        /// </summary>
        protected internal enum Tag
        {
            Default
        }

        /// <summary>
        /// Leaves m_array null. Any subclass built this way must override every member that would
        /// otherwise read m_array, as the read-only wrapper does.
        /// </summary>
        protected internal ItemCollection(Tag tag)
        {
            m_array = null;
        }
        #endregion

        #region Operations (type-safe ICollection)

        // <summary>
        // Gets the number of elements actually contained in the <see cref="ItemCollection"/>.
        // </summary>
        public virtual int Count
        {
            get { return  m_count; } 
        }

        // <summary>
        // Copies the entire <see cref="ItemCollection"/> to a one-dimensional
        // <see cref="KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK"/> array.
        // </summary>
        //<param name="array">
        // The one-dimensional <see cref="KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK"/> array to copy to.
        // </param>
        public virtual void CopyTo(KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK[] array)
        {
            this.CopyTo(array, 0);
        }

        // <summary>
        // Copies the entire <see cref="ItemCollection"/> to a one-dimensional
        // <see cref="KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK"/> array, starting at the specified index of the target array.
        // </summary>
        //<param name="array">
        // The one-dimensional <see cref="KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK"/> array to copy to.
        // </param>
        //<param name="start">
        // The zero-based index in <paramref>array</paramref> at which copying begins.
        // </param>
        public virtual void CopyTo(KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK[] array, int  start)
        {
            // Checks that the room left after start can hold every element. For example, a 10-slot
            // array with start 4 has room for 6, so a list of 7 throws.
            if (m_count > (array.GetUpperBound(0) + 1 - start))
            {
                throw new System.ArgumentException("b");
            }

            System.Array.Copy(m_array, 0, array, start, m_count);
        }

        // <summary>
        // Gets a value indicating whether access to the collection is synchronized (thread-safe).
        // </summary>
        // <returns><see langword="true" /> if access to the ICollection is synchronized (thread-safe); otherwise, false.</returns>
        public virtual bool IsSynchronized
        {
            // Reports the backing array's setting, which is never synchronized. Callers must lock
            // SyncRoot themselves.
            get { return  m_array.IsSynchronized; } 
        }

        // <summary>
        // Gets an object that can be used to synchronize access to the collection.
        // </summary>
        // <returns>An object that can be used to synchronize access to the collection.</returns>
        public virtual object SyncRoot
        {
            // The backing array is replaced when the list grows or is cleared, so this lock object
            // can change over the list's lifetime.
            get { return  m_array.SyncRoot; } 
        }

        #endregion

        #region Operations (type-safe IList)

        // <summary>
        // Gets or sets the <see cref="KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK"/> at the specified index.
        // </summary>
        // <value>
        // The <see cref="KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK"/> at the specified index.
        // </value>
        //<param name="index">
        // The index of the collection to access.
        // </param>
        // <exception cref="System.ArgumentOutOfRangeException"> 
        // <paramref>index</paramref> is outside the valid range of indexes for the collection.
        // </exception>
        public virtual KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK this[int  index]
        {
            get
            {
                // Valid indexes are 0 to Count - 1. Slots past Count exist in the array but are
                // never exposed.
                ValidateIndex(index);
                return m_array[index];
            }
            set
            {
                ValidateIndex(index);
                // Replacing an element counts as a change, so any open enumerator fails on its
                // next MoveNext.
                m_version++;
                m_array[index] = value;
            }
        }

        // <summary>
        // Adds a <see cref="KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK"/> to the end of the <see cref="ItemCollection"/>.
        // </summary>
        //<param name="item">
        // The <see cref="KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK"/> to be added to the end of the <see cref="ItemCollection"/>.
        // </param>
        // <returns>The index at which the value has been added.</returns>
        public virtual int Add(KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK  item)
        {
            // Grows only when the array is full. Growth at least doubles, so repeated adds take
            // amortised constant time.
            if (m_count == m_array.Length) 
            {
                EnsureCapacity(
                    m_count + 1);
            }

            m_array[m_count] = item;
            m_version++;
            // Returns the index the item was stored at, then increments the count.
            return  m_count++;
        }

        // <summary>
        // Removes all elements from the <see cref="ItemCollection"/>.
        // </summary>
        public virtual void Clear()
        {
            m_version++;
            // Replaces the array rather than clearing it, so the old elements are released and
            // capacity returns to 16.
            m_array = new KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK[16];
            m_count = 0;
        }

        // <summary>
        // Creates a shallow copy of the <see cref="ItemCollection"/>.
        // </summary>
        public virtual object Clone()
        {
            // The copy's capacity equals the current count. Elements are shared, not cloned.
            ItemCollection newColl = new ItemCollection(m_count);
            System.Array.Copy(m_array, 0, newColl.m_array, 0, m_count);
            newColl.m_count = m_count;
            // The clone starts with the same version number as the original, but its enumerators
            // track only the clone.
            newColl.m_version = m_version;
            return  newColl;
        }

        // <summary>
        // Determines whether a <see cref="KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK"/> is in the <see cref="ItemCollection"/>.
        // </summary>
        //<param name="item">
        // The <see cref="KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK"/> to check for.
        // </param>
        // <returns><c>true</c> if the <see cref="KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK"/> is found in the <see cref="ItemCollection"/>; otherwise, <c>false</c>.</returns>
        public virtual bool Contains(KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK  item)
        {
            for (int  i = 0; i != m_count; i++)
            {
                // Compares with the stored element's Equals, so a stored null element throws
                // NullReferenceException before a match is found.
                if (m_array[i].Equals(item))
                {
                    return  true;
                }
            }

            return  false;
        }

        // <summary>
        // Returns the zero-based index of the first occurrence of a <see cref="KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK"/>
        // in the <see cref="ItemCollection"/>.
        // </summary>
        //<param name="item">
        // The <see cref="KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK"/> to locate in the <see cref="ItemCollection"/>.
        // </param>
        // <returns>
        // The zero-based index of the first occurrence of <paramref>item</paramref> 
        // in the entire <see cref="ItemCollection"/>, if found; otherwise, -1.
        // </returns>
        public virtual int IndexOf(KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK  item)
        {
            for (int  i = 0; i != m_count; i++)
            {
                if (m_array[i].Equals(item))
                {
                    return i;
                }
            }
            return -1;
        }

        // <summary>
        // Inserts an element into the <see cref="ItemCollection"/> at the specified index.
        // </summary>
        //<param name="index">
        // The zero-based index at which <paramref>item</paramref> should be inserted.
        // </param>
        //<param name="item">
        // The <see cref="KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK"/> to insert.
        // </param>
        // <exception cref="System.ArgumentOutOfRangeException"> 
        // <paramref>index</paramref> is less than zero
        // -or-
        // <paramref>index</paramref> is greater than <see cref="ItemCollection.Count"/>.
        // </exception>
        public virtual void Insert(int  index, KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK  item)
        {
            // An index equal to Count is allowed here, which appends. For example, with Count 3,
            // indexes 0 to 3 are legal.
            ValidateIndex(index, true);
            
            if (m_count == m_array.Length)
            {
                EnsureCapacity(
                    m_count + 1);
            }
            // If not inserting at the end, make room for the new item
            if (index < m_count)
            {
                // Shifts the tail right by one to open the slot. For example, inserting at 1 with
                // Count 4 moves elements 1 to 3 into slots 2 to 4.
                System.Array.Copy(m_array, index, m_array, index + 1, m_count - index);
            }
            // Insert new item
            m_array[index] = item;
            m_count++;

            m_version++;
        }

        // <summary>
        // Removes a specific item from the <see cref="ItemCollection"/>.
        // </summary>
        //<param name="item">
        // The <see cref="KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK"/> to remove from the <see cref="ItemCollection"/>.
        // </param>
        // <exception cref="System.ArgumentException"> 
        // The <c>item</c> was not found in the <see cref="ItemCollection"/>.
        // </exception>
        public virtual void Remove(
            KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK item)
        {
            // Only the first matching element is removed.
            int  index = IndexOf(item);
            if (index < 0)
            {
                throw new System.ArgumentException("item");
            }

            // The version also changes again inside RemoveAt. Either change is enough to
            // invalidate open enumerators.
            m_version++;
            RemoveAt(index);
        }

        // <summary>
        // Removes the element at the specified index of the <see cref="ItemCollection"/>.
        // </summary>
        //<param name="index">
        // The zero-based index of the element to remove.
        // </param>
        // <exception cref="System.ArgumentOutOfRangeException"> 
        // <paramref>index</paramref> is less than zero
        // -or-
        // <paramref>index</paramref> is equal to or greater than <see cref="ItemCollection.Count"/>.
        // </exception>
        public virtual void RemoveAt(int  index)
        {
            ValidateIndex(index);
            m_count--;
            if (index < m_count)
            {
                // Shifts the tail left by one over the removed slot. For example, removing index 1
                // with Count 4 moves elements 2 and 3 into slots 1 and 2.
                System.Array.Copy(m_array, index + 1, m_array, index, m_count - index);
            }

            // Writes a default (null) value into the slot freed at the old end, so the array keeps
            // no reference to a removed item.
            System.Array.Copy(new KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK[1], 0, m_array, m_count, 1);

            m_version++;
        }

        // <summary>
        // Gets a value indicating if the collection has a fixed size.
        // </summary>
        // <value><c>true</c> if the collection has a fixed size; otherwise, <c>false</c>.</value>
        public virtual bool IsFixedSize
        {
            get { return  false; } 
        }

        // <summary>
        // Gets a value indicating whether the IList is read-only.
        // </summary>
        // <value><c>true</c> if the collection is read-only; otherwise, <c>false</c>.</value>
        public virtual bool IsReadOnly
        {
            get { return  false; } 
        }

        // <summary>
        // Returns an enumerator that can iterate through the <see cref="ItemCollection"/>.
        // </summary>
        // <returns>An <see cref="IItemEnumerator"/> for the entire <see cref="ItemCollection"/>.</returns>
        public virtual IItemEnumerator GetEnumerator()
        {
            // The enumerator snapshots the version. Any edit to this list before MoveNext makes
            // that call throw.
            return new Enumerator(this);
        }

        #endregion

        #region Public helpers (just to mimic some nice features of ArrayList)

        // <summary>
        // Gets or sets the number of elements the <see cref="ItemCollection"/> can contain.
        // </summary>
        // <value>
        // The number of elements the <see cref="ItemCollection"/> can contain.
        // </value>
        public virtual int Capacity
        {
            get
            {
                return  m_array.Length;
            } 
            set
            {
                // A capacity below Count is raised to Count, so elements are never dropped.
                if (value < m_count) 
                {
                    value = m_count;
                }
                
                if (value != m_array.Length) 
                { 
                    // A capacity of zero or less gives a fresh 16-slot array rather than an empty
                    // one. TrimToSize on an empty list therefore yields 16 slots.
                    if (value > 0) 
                    {
                        KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK[] newArray = new KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK[value];
                        // Only the first Count slots are copied. Slots past Count in the old array
                        // are discarded.
                        System.Array.Copy(m_array, 0, newArray, 0, m_count);
                        m_array = newArray;
                    }
                    else     
                    {
                        m_array = new KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK[16];
                    }
                }
            } 
        }

        // <summary>
        // Adds the elements of another <see cref="ItemCollection"/> to the current <see cref="ItemCollection"/>.
        // </summary>
        //<param name="collection">
        // The <see cref="ItemCollection"/> whose elements should be added to the end of the current <see cref="ItemCollection"/>.
        // </param>
        // <returns>The new <see cref="ItemCollection.Count"/> of the <see cref="ItemCollection"/>.</returns>
        public virtual int AddRange(ItemCollection collection)
        {
            // Uses >= rather than >, so the array also grows when the incoming elements would
            // exactly fill it.
            if (m_count + collection.Count >= m_array.Length)
            {
                EnsureCapacity(
                    m_count + collection.Count);
            }

            // Copies straight from the other list's backing array. The first Count slots of that
            // array hold its elements.
            System.Array.Copy(collection.m_array, 0, m_array, m_count, collection.Count);
            m_count += collection.Count;

            m_version++;
            return  m_count;
        }

        // <summary>
        // Adds the elements of a <see cref="KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK"/> array to the current <see cref="ItemCollection"/>.
        // </summary>
        //<param name="items">
        // The <see cref="KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK"/> array whose elements should be added to the end of the <see cref="ItemCollection"/>.
        // </param>
        // <returns>The new <see cref="ItemCollection.Count"/> of the <see cref="ItemCollection"/>.</returns>
        public virtual int AddRange(KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK[] items)
        {
            if (m_count + items.Length >= m_array.Length)
            {
                // EnsureCapacity doubles the array but takes the larger of the doubled size and
                // the needed size. For example, with 10 items in 16 slots, adding 40 needs 50; 32
                // is too small, so the capacity becomes 50.
                EnsureCapacity(m_count + items.Length);
            }

            System.Array.Copy(items, 0, m_array, m_count, items.Length);
            m_count += items.Length;

            m_version++;
            return  m_count;
        }

        // <summary>
        // Adds the elements of an <see cref="ICollection"/> to the end of the <see cref="ItemCollection"/>.
        // </summary>
        //<param name="collection">
        // The <see cref="ICollection"/> whose elements should be added to the end of the <see cref="ItemCollection"/>.
        // </param>
        // <returns>The new <see cref="ItemCollection.Count"/> of the <see cref="ItemCollection"/>.</returns>
        public virtual int AddRange(ICollection collection)
        {
            if (m_count + collection.Count >= m_array.Length)
            {
                EnsureCapacity(
                    m_count + collection.Count);
            }

            // Each element goes through Add. The version changes once per element, and elements
            // added before a failed cast stay in the list.
            foreach(object o in collection)
            {
                Add((KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK)o);
            }
            return m_count;
        }

        // <summary>
        // Sets the capacity to the actual number of elements.
        // </summary>
        public virtual void TrimToSize()
        {
            Capacity = m_count;
        }

        // <summary>
        // Copies the elements of the <see cref="ItemCollection"/> to a new <see cref="KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK"/> array.
        // </summary>
        // <returns>An array containing copies of the elements of the <see cref="ItemCollection"/>.</returns>
        public virtual KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK[] ToArray()
        {
            KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK[] array = new KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK[m_count];
            // An empty list gives a new zero-length array.
            if (m_count > 0)
            {
                System.Array.Copy(m_array, 0, array, 0, m_count);
            }
            return  array;
        }

        // <summary>
        // Check to see if the index points at a valud spot in the collection.
        // </summary>
        //<param name="index">
        // The index to check.
        // </param>
        private void ValidateIndex(
            int  index)
        {
            ValidateIndex(index, false);
        }

        // <summary>
        // Check to see if the index points at a valud spot in the collection.
        // </summary>
        //<param name="index">
        // The index to check.
        // </param>
        //<param name="allowEqualEnd">
        // If <c>true</c> then an index EQUAL to the size of the collection is legal.
        // </param>
        private void ValidateIndex(
        int  index, bool  allowEqualEnd)
        {
            // For insertion the end position counts as valid. For example, with Count 3, reads
            // allow 0 to 2 and inserts allow 0 to 3.
            int  upperBound = allowEqualEnd ? m_count : m_count - 1;

            if (index < 0 || index > upperBound)
            {
                throw log4net.Util.SystemInfo.CreateArgumentOutOfRangeException("a",  index, "a"+ index + "" );
            }
        }

        private void EnsureCapacity(int  min)
        {
            // An empty array grows to 16. Otherwise the size doubles, and a request larger than
            // double wins.
            int bestcount = m_array.Length == 0 ? 16 : m_array.Length * 2;
        if (bestcount < min) {bestcount = min;}
            // Goes through the Capacity setter, which copies the live elements into the new array.
            Capacity = bestcount;
        }
        #endregion

        #region Explicit interface implementation for ICollection

        void ICollection.CopyTo(Array array, int  start)
        {
            // Unlike the typed CopyTo, this does no room check of its own. Array.Copy raises its
            // own exceptions when the target is too small or of the wrong type.
            if (m_count > 0)
            {
                System.Array.Copy(m_array, 0, array, start, m_count);
            }
        }

        #endregion

        #region Explicit interface implementation for IList

        object IList.this[int  index]
        {
            get { return this[index]; } 
            // A value of another type throws InvalidCastException before the list is touched.
            set { this[index] = (KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK)value; } 
        }

        int IList.Add(object item)
        {
            return Add((KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK)item);
        }

        bool IList.Contains(object item)
        {
            return Contains((KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK)item);
        }

        int IList.IndexOf(object item)
        {
            return IndexOf((KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK)item);
        }

        void IList.Insert(int  index, object item)
        {
            Insert(index, (KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK)item);
        }

        void IList.Remove(object item)
        {
           Remove((KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK)item);
        }

        void IList.RemoveAt(int  index)
        {
            RemoveAt(index);
        }

        #endregion

        #region Explicit interface implementation for IEnumerable

        // <summary>
        // Returns an enumerator that can iterate through a collection.
        // </summary>
        // <returns>An <see cref="IEnumerator"/> that can be used to iterate through the collection.</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            // The enumerator class implements both interfaces, so this cast always succeeds.
            return (IEnumerator)GetEnumerator();
        }
        #endregion

        #region type-specific enumerator
        // <summary>
        // Type-specific enumeration class, used by ItemCollection.GetEnumerator.
        // </summary>
        private sealed class Enumerator : IEnumerator, IItemEnumerator
        {
            private readonly ItemCollection m_collection;
            private int m_index;
            private int m_version;

            internal Enumerator(ItemCollection collection)
            {
                m_collection = collection;
                m_index = -1;
                // The version is taken once here. Reset does not take it again, so an enumerator
                // invalidated by an edit stays invalid.
                m_version = collection.m_version;
            }

            // <summary>
            // Gets the current element in the collection.
            // </summary>
            public KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK Current
            {
                // Reads through the indexer. Before the first MoveNext, or after the last element,
                // the index is out of range and ValidateIndex throws.
                get { return  m_collection[m_index]; } 
            }

            // <summary>
            // Advances the enumerator to the next element in the collection.
            // </summary>
            // <returns>
            // <c>true</c> if the enumerator was successfully advanced to the next element; 
            // <c>false</c> if the enumerator has passed the end of the collection.
            // </returns>
            // <exception cref="InvalidOperationException">
            // The collection was modified after the enumerator was created.
            // </exception>
            public bool MoveNext()
            {
                // Checked before advancing, so an edit made after the last element was read is
                // still reported on the final call.
                if (m_version != m_collection.m_version) 
                { 
                    throw new System.InvalidOperationException("a"); 
                }
                m_index++;
                // Count is read on every call, so the bound always reflects the list's current
                // size.
                return (m_index < m_collection.Count);
            }

            // <summary>
            // Sets the enumerator to its initial position, before the first element in the collection.
            // </summary>
            public void Reset()
            {
                m_index = -1;
            }

            // <summary>
            // Supports a type-safe iteration over a collection.
            // </summary>
            object IEnumerator.Current 
            { 
                get { return this.Current; } 
            } 
        }
        #endregion

        /// <summary>
        /// A wrapper that forwards reads to the wrapped list and throws NotSupportedException on
        /// edits. Its own base storage stays null.
        /// </summary>
        private sealed class ReadOnlyItemCollection : ItemCollection, ICollection
        {
            private readonly ItemCollection m_collection;

            internal ReadOnlyItemCollection(ItemCollection collection) : base(Tag.Default)
            {
                m_collection = collection;
            }

            public override void CopyTo(KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK[] array)
            {
                m_collection.CopyTo(array);
            }
            public override void CopyTo(KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK[] array, int  start)
            {
                m_collection.CopyTo(array, start);
            }
            void ICollection.CopyTo(Array array, int  start)
            {
                ((ICollection)m_collection).CopyTo(array, start);
            }
            public override int Count
            {
                get { return m_collection.Count; } 
            }
            public override bool IsSynchronized
            {
                get { return m_collection.IsSynchronized; } 
            } 
            public override object SyncRoot
            {
                get { return m_collection.SyncRoot; } 
            } 
            public override KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK this[int  index] 
            { 
                get { return m_collection[index]; } 
                set { throw new System.NotSupportedException("a"); } 
            }
            public override int Add(KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK  item)
            {
                throw new System.NotSupportedException("a");
            }
            public override void Clear()
            {
                throw new System.NotSupportedException("a");
            }

            public override bool Contains(KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK item)
            {
                return m_collection.Contains(item);
            }
            public override int IndexOf(KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK  item)
            {
                return m_collection.IndexOf(item);
            }
            public override void Insert(int  index, KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK  item)
            {
                throw new System.NotSupportedException("a");
            }
            public override void Remove(KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK  item)
            {
                throw new System.NotSupportedException("a");
            }
            public override void RemoveAt(int  index)
            {
                throw new System.NotSupportedException("a");
            }
            public override bool IsFixedSize
            {
                get { return true; } 
            }
            public override bool IsReadOnly
            {
                get { return true; } 
            }
            public override IItemEnumerator GetEnumerator()
            {
                // Returns the wrapped list's enumerator, so edits made to that list invalidate
                // enumeration through this view too.
                return this.m_collection.GetEnumerator();
            }
            public override int Capacity
            {
                get { return m_collection.Capacity; } 
                set { throw new System.NotSupportedException("a"); } 
            }
            public override int AddRange(ItemCollection  collection)
            {
                throw new System.NotSupportedException("a");
            }

            public override int AddRange(KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK[]  items)
            {
                throw new System.NotSupportedException("a");
            }

            public override KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK[] ToArray()
            {
                return m_collection.ToArray();
            }
            public override object Clone()
            {
                return new ReadOnlyItemCollection((ItemCollection)m_collection.Clone());
            }
            public override void TrimToSize()
            {
                throw new System.NotSupportedException("a");
            }
        }

        // <summary>
        // Strongly-typed version of <c>List{T}.Enumerator</c>.
        // </summary>
        public interface IItemEnumerator
        {
            KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK Current 
            { 
                get;  
            }
            bool MoveNext();
            void Reset();
        }
        public static readonly ItemCollection Empty;
        /// <summary>
        /// Empty is a read-only view over a zero-capacity list. Nothing can be added through it,
        /// and no one else holds the inner list.
        /// </summary>
        static ItemCollection() {Empty = ReadOnly(new ItemCollection(0));}
    }
}
