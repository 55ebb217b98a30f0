/*
 * Keeps an ordered, growable list of AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH items in a backing
 * array, with `count` marking how many leading slots are in use and the non-generic `IList`
 * members casting to and from that type. Every change to the contents bumps a `version` counter,
 * and each enumerator records that counter when it is created and fails once the two differ.
 * Growth goes through `EnsureCapacity`, which doubles the array and then sets `Capacity`; that
 * setter does the actual reallocation and copy. A nested read-only wrapper forwards reads to
 * another list and throws `NotSupportedException` on every write it overrides, and the static
 * `Empty` instance is one such wrapper around a zero-capacity list.
 */
using System;
using System.Collections;
namespace JDHJJHJNHMPDDBMPJFELIPJPJEBNMJJBKCOC
{
	public class ItemList : ICollection, IEnumerable, IList, ICloneable
	{
		/// <summary>
		/// Walks the list by index from -1 upward, reading through the list's indexer, so each
		/// `Current` is bounds-checked by `ValidateIndex`.
		/// </summary>
		private sealed class Enumerator : IEnumerator, IItemEnumerator
		{
			private readonly ItemList list;

			private int index;

			/// <summary>
			/// The list's `version` at creation; `MoveNext` compares against it to detect changes
			/// made during enumeration.
			/// </summary>
			private int version;

			internal Enumerator(ItemList list)
			{
				PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
				this.list = list;
				// Starting before the first slot means the first `MoveNext` moves to index 0, and
				// reading `Current` before that fails validation.
				index = -1;
				version = list.version;
			}

			public AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH Current
			{
				get
				{
					return list[index];
				}
			}

			object IEnumerator.Current
			{
				get
				{
					return Current;
				}
			}

			public bool MoveNext()
			{
				// Any `Add`, `Insert`, `Remove`, `RemoveAt`, `Clear`, indexer set or `AddRange`
				// call after this enumerator was made changes the list's version and ends the walk
				// with an exception.
				if (version != list.version)
				{
					throw new InvalidOperationException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(59780));
				}
				index++;
				// Compared against the live count, so an empty list returns false on the first
				// call.
				return index < list.Count;
			}

			/// <summary>
			/// Only the position is rewound; the recorded version stays as it was.
			/// </summary>
			public void Reset()
			{
				index = -1;
			}
		}

		public interface IItemEnumerator
		{
			AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH Current
			{
				get;
			}

			bool MoveNext();

			void Reset();
		}

		/// <summary>
		/// Passes the `Tag` constructor to the base class, so its own backing array stays null and
		/// every member it overrides reads from `inner` instead. Changes made to `inner` remain
		/// visible through the wrapper.
		/// </summary>
		private sealed class ReadOnlyItemList : ItemList, ICollection, IEnumerable
		{
			private readonly ItemList inner;

			internal ReadOnlyItemList(ItemList list) : base(ItemList.Tag.Default)
			{
				PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
				inner = list;
			}

			public override void CopyTo(AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH[] array)
			{
				inner.CopyTo(array);
			}

			public override void CopyTo(AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH[] array, int index)
			{
				inner.CopyTo(array, index);
			}

			/// <summary>
			/// Forwards through the `ICollection` interface so that `inner`'s explicit
			/// implementation does the copy.
			/// </summary>
			void ICollection.CopyTo(Array array, int index)
			{
				((ICollection)inner).CopyTo(array, index);
			}

			public override int Count
			{
				get
				{
					return inner.Count;
				}
			}

			public override bool IsSynchronized
			{
				get
				{
					return inner.IsSynchronized;
				}
			}

			public override object SyncRoot
			{
				get
				{
					return inner.SyncRoot;
				}
			}

			public override AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH this[int index]
			{
				get
				{
					return inner[index];
				}
				set
				{
					throw new NotSupportedException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(59910));
				}
			}

			public override int Add(AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH item)
			{
				throw new NotSupportedException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(59910));
			}

			public override void Clear()
			{
				throw new NotSupportedException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(59910));
			}

			public override bool Contains(AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH item)
			{
				return inner.Contains(item);
			}

			public override int IndexOf(AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH item)
			{
				return inner.IndexOf(item);
			}

			public override void Insert(int index, AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH item)
			{
				throw new NotSupportedException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(59910));
			}

			public override void Remove(AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH item)
			{
				throw new NotSupportedException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(59910));
			}

			public override void RemoveAt(int index)
			{
				throw new NotSupportedException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(59910));
			}

			public override bool IsFixedSize
			{
				get
				{
					return true;
				}
			}

			public override bool IsReadOnly
			{
				get
				{
					return true;
				}
			}

			/// <summary>
			/// Returns `inner`'s enumerator, so its version check tracks changes made to `inner`
			/// directly.
			/// </summary>
			public override ItemList.IItemEnumerator GetEnumerator()
			{
				return inner.GetEnumerator();
			}

			public override int Capacity
			{
				get
				{
					return inner.Capacity;
				}
				set
				{
					throw new NotSupportedException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(59910));
				}
			}

			public override int AddRange(ItemList list)
			{
				throw new NotSupportedException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(59910));
			}

			public override int AddRange(AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH[] array)
			{
				throw new NotSupportedException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(59910));
			}

			public override AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH[] ToArray()
			{
				return inner.ToArray();
			}

			public override void TrimToSize()
			{
				throw new NotSupportedException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(59910));
			}
		}

		protected internal enum Tag
		{
			Default
		}

		/// <summary>
		/// Slots from 0 to `count - 1` hold the items. Slots past `count` are left at their default
		/// value, which `RemoveAt` relies on when it blanks the freed slot.
		/// </summary>
		private AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH[] items;

		private int count;

		/// <summary>
		/// Change counter read by `Enumerator`; copied as-is by `Clone`.
		/// </summary>
		private int version;

		/// <summary>
		/// Shared read-only list with no items, built by the static constructor.
		/// </summary>
		public static readonly ItemList Empty;

		/// <summary>
		/// Wraps rather than copies, so the result reflects later changes to `list`.
		/// </summary>
		public static ItemList ReadOnly(ItemList list)
		{
			if (list == null)
			{
				throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(35058));
			}
			return new ItemList.ReadOnlyItemList(list);
		}

		public ItemList()
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			// The default starting capacity of 16 is also what `Clear`, `Capacity` set to zero and
			// `EnsureCapacity` on an empty array fall back to.
			items = new AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH[16];
		}

		public ItemList(int capacity)
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			items = new AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH[capacity];
		}

		public ItemList(ItemList list)
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			// Sizing the array to exactly `list.Count` means `AddRange`'s `>=` test still grows
			// it. For example, a source of 5 gives a length of 5, 0 + 5 >= 5 is true, so the array
			// doubles to 10; a source of 0 gives a length of 16.
			items = new AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH[list.Count];
			AddRange(list);
		}

		public ItemList(AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH[] array)
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			items = new AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH[array.Length];
			AddRange(array);
		}

		public ItemList(ICollection collection)
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			items = new AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH[collection.Count];
			AddRange(collection);
		}

		/// <summary>
		/// Used only by the read-only wrapper. It leaves `items` null, so any base member that
		/// touches `items` must be overridden in that subclass.
		/// </summary>
		protected internal ItemList(ItemList.Tag tag)
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			items = null;
		}

		public virtual int Count
		{
			get
			{
				return count;
			}
		}

		public virtual void CopyTo(AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH[] array)
		{
			CopyTo(array, 0);
		}

		public virtual void CopyTo(AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH[] array, int index)
		{
			// Checks the room left from `index` to the end of the target. For example, a target of
			// length 10 with index 4 has 9 + 1 - 4 = 6 free slots, so a count of 7 throws.
			if (count > array.GetUpperBound(0) + 1 - index)
			{
				throw new ArgumentException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(35070));
			}
			Array.Copy(items, 0, array, index, count);
		}

		public virtual bool IsSynchronized
		{
			get
			{
				return items.IsSynchronized;
			}
		}

		public virtual object SyncRoot
		{
			get
			{
				return items.SyncRoot;
			}
		}

		public virtual AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH this[int index]
		{
			get
			{
				ValidateIndex(index);
				return items[index];
			}
			// Replacing an element counts as a change, so enumerators that are open will fail on
			// their next `MoveNext`.
			set
			{
				ValidateIndex(index);
				version++;
				items[index] = value;
			}
		}

		/// <summary>
		/// Returns the index the item was stored at, which is `count` before the post-increment. A
		/// full array of 16 grows to 32 before the store.
		/// </summary>
		public virtual int Add(AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH item)
		{
			if (count == items.Length)
			{
				EnsureCapacity(count + 1);
			}
			items[count] = item;
			version++;
			return count++;
		}

		public virtual void Clear()
		{
			version++;
			// Swaps in a fresh 16-slot array instead of clearing the old one, so any extra
			// capacity is dropped as well.
			items = new AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH[16];
			count = 0;
		}

		/// <summary>
		/// Allocates exactly `Count` slots and copies the version along with the items; the clone
		/// shares no array with the original.
		/// </summary>
		public virtual object Clone()
		{
			ItemList clone = new ItemList(Count);
			CopyTo(clone.items, 0);
			clone.count = Count;
			clone.version = version;
			return clone;
		}

		/// <summary>
		/// Compares with `Equals` called on each stored element, scanning only the used slots.
		/// </summary>
		public virtual bool Contains(AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH item)
		{
			for (int i = 0; i != count; i++)
			{
				if (items[i].Equals(item))
				{
					return true;
				}
			}
			return false;
		}

		public virtual int IndexOf(AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH item)
		{
			for (int i = 0; i != count; i++)
			{
				if (items[i].Equals(item))
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Allows `index == count`, which appends. Otherwise it shifts the tail up by one; for
		/// example, index 2 with a count of 5 moves 3 elements from slot 2 to slot 3.
		/// </summary>
		public virtual void Insert(int index, AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH item)
		{
			ValidateIndex(index, true);
			if (count == items.Length)
			{
				EnsureCapacity(count + 1);
			}
			if (index < count)
			{
				Array.Copy(items, index, items, index + 1, count - index);
			}
			items[index] = item;
			count++;
			version++;
		}

		public virtual void Remove(AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH item)
		{
			int index = IndexOf(item);
			if (index < 0)
			{
				throw new ArgumentException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(35150));
			}
			// `RemoveAt` also increments `version`, so one `Remove` raises it by two.
			version++;
			RemoveAt(index);
		}

		/// <summary>
		/// Shifts the tail down over the removed slot, then writes a default value into the slot
		/// that was last. For example, with a count of 5 and index 1, the count becomes 4, 3
		/// elements move from slot 2 to slot 1, and slot 4 is blanked.
		/// </summary>
		public virtual void RemoveAt(int index)
		{
			ValidateIndex(index);
			count--;
			if (index < count)
			{
				Array.Copy(items, index + 1, items, index, count - index);
			}
			Array.Copy(new AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH[1], 0, items, count, 1);
			version++;
		}

		public virtual bool IsFixedSize
		{
			get
			{
				return false;
			}
		}

		public virtual bool IsReadOnly
		{
			get
			{
				return false;
			}
		}

		public virtual IItemEnumerator GetEnumerator()
		{
			return new Enumerator(this);
		}

		/// <summary>
		/// The setter clamps any value below `count` up to `count` and reallocates only when the
		/// length actually changes. A resulting value of 0 or less produces a fresh 16-slot array
		/// rather than an empty one.
		/// </summary>
		public virtual int Capacity
		{
			get
			{
				return items.Length;
			}
			set
			{
				if (value < count)
				{
					value = count;
				}
				if (value != items.Length)
				{
					if (value > 0)
					{
						AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH[] newItems = new AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH[value];
						Array.Copy(items, 0, newItems, 0, count);
						items = newItems;
					}
					else
					{
						items = new AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH[16];
					}
				}
			}
		}

		/// <summary>
		/// Grows whenever the combined count reaches or passes the array length. For example, 10
		/// items in 16 slots plus 20 more gives 30 &gt;= 16, the doubled size of 32 is enough, and
		/// the array becomes 32 long.
		/// </summary>
		public virtual int AddRange(ItemList list)
		{
			if (count + list.Count >= items.Length)
			{
				EnsureCapacity(count + list.Count);
			}
			// The source's `CopyTo` writes straight into the backing array starting at the current
			// end.
			list.CopyTo(items, count);
			count += list.Count;
			version++;
			return count;
		}

		public virtual int AddRange(AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH[] array)
		{
			if (count + array.Length >= items.Length)
			{
				EnsureCapacity(count + array.Length);
			}
			Array.Copy(array, 0, items, count, array.Length);
			count += array.Length;
			version++;
			return count;
		}

		/// <summary>
		/// After growing once up front, each element goes through `Add`, so the version goes up
		/// once per element rather than once per call. Each element is cast, so a value of another
		/// type throws partway through, and the earlier elements stay added.
		/// </summary>
		public virtual int AddRange(ICollection collection)
		{
			if (count + collection.Count >= items.Length)
			{
				EnsureCapacity(count + collection.Count);
			}
			foreach (AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH item in collection)
			{
				Add(item);
			}
			return count;
		}

		/// <summary>
		/// Goes through the `Capacity` setter, so an empty list ends up with 16 slots, not 0.
		/// </summary>
		public virtual void TrimToSize()
		{
			Capacity = count;
		}

		/// <summary>
		/// Always returns a new array sized to `count`; an empty list yields a zero-length array.
		/// </summary>
		public virtual AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH[] ToArray()
		{
			AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH[] result = new AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH[count];
			if (count > 0)
			{
				Array.Copy(items, 0, result, 0, count);
			}
			return result;
		}

		private void ValidateIndex(int index)
		{
			ValidateIndex(index, false);
		}

		/// <summary>
		/// With `allowEnd` the valid range is 0 to `count`, which lets `Insert` append; without it
		/// the range is 0 to `count - 1`, so every index fails on an empty list.
		/// </summary>
		private void ValidateIndex(int index, bool allowEnd)
		{
			int upperBound = allowEnd ? count : (count - 1);
			if (index < 0 || index > upperBound)
			{
				throw log4net.Util.SystemInfo.CreateArgumentOutOfRangeException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(35326), index, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(35332) + index + CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(35512));
			}
		}

		/// <summary>
		/// Doubles the current length, or uses 16 if the length is 0, and takes `minimum` instead
		/// when doubling falls short. For example, a length of 4 with a minimum of 20 gives 8,
		/// which is raised to 20.
		/// </summary>
		private void EnsureCapacity(int minimum)
		{
			int newCapacity = (items.Length == 0) ? 16 : (items.Length * 2);
			if (newCapacity < minimum)
			{
				newCapacity = minimum;
			}
			Capacity = newCapacity;
		}

		/// <summary>
		/// Unlike the typed `CopyTo`, this does no room check of its own and leaves bounds errors
		/// to `Array.Copy`.
		/// </summary>
		void ICollection.CopyTo(Array array, int index)
		{
			if (count > 0)
			{
				Array.Copy(items, 0, array, index, count);
			}
		}

		/// <summary>
		/// The setter casts `value`, so an object of another type throws `InvalidCastException`.
		/// </summary>
		object IList.this[int index]
		{
			get
			{
				return this[index];
			}
			set
			{
				this[index] = (AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH)value;
			}
		}

		int IList.Add(object item)
		{
			return Add((AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH)item);
		}

		bool IList.Contains(object item)
		{
			return Contains((AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH)item);
		}

		int IList.IndexOf(object item)
		{
			return IndexOf((AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH)item);
		}

		void IList.Insert(int index, object item)
		{
			Insert(index, (AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH)item);
		}

		void IList.Remove(object item)
		{
			Remove((AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH)item);
		}

		void IList.RemoveAt(int index)
		{
			RemoveAt(index);
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return (IEnumerator)GetEnumerator();
		}

		static ItemList()
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			// Built from a zero-capacity list, so `Empty` reports a count of 0 and a capacity of
			// 0.
			Empty = ReadOnly(new ItemList(0));
		}
	}
}
