using System;
using System.Collections.Generic;
using DevExpress.XtraTreeList;
using Melvemex.Shared.General.TransferLayer;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// Wraps a collection of dto into comfy VTItem objects
	/// </summary>
	public class VTItemAdapter : TreeList.IVirtualTreeListData
	{
		/// <summary>
		/// Holds the source collection; items are built from it only on the first read of Items, so
		/// later changes to it are not picked up unless Add is called.
		/// </summary>
		private DTOCollection dtoCollection;
		private Type itemType;

		/// <summary>
		/// Creates a new virtual adapter
		/// </summary>
		/// <remarks>
		/// Virtual adapter authomatically constructs <c>VTItem</c> subclasses target type object
		/// for each dto in <c>DTOCollection</c>
		/// </remarks>
		/// <param name="collection">The <c>DTOCollection</c> to adapt</param>
		/// <param name="vtItemType">A subtype of <c>VTItem</c></param>
		public VTItemAdapter(DTOCollection collection, Type vtItemType)
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();

			GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(collection);
			GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(vtItemType);
			GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.True(vtItemType.IsSubclassOf(typeof(DorriZo_Interface.UiUtility.VirtualTreeItem)));

			// The argument checks above must pass before any state is stored; vtItemType has to
			// derive from DorriZo_Interface.UiUtility.VirtualTreeItem.
			dtoCollection = collection;
			itemType = vtItemType;
		}

		/// <summary>
		/// Null until first use; both Items and Add create the list lazily, so code inside the
		/// class should not assume it exists.
		/// </summary>
		protected List<DorriZo_Interface.UiUtility.VirtualTreeItem> items;

		public List<DorriZo_Interface.UiUtility.VirtualTreeItem> Items
		{
			get
			{
				// Populates once only. If Add runs before Items is first read, the list is already
				// non-null, so the collection is never copied in and only the added items appear.
				if (items == null)
				{
					items = new List<DorriZo_Interface.UiUtility.VirtualTreeItem>();
					PopulateItems();
				}

				return items;
			}
		}

		protected virtual void PopulateItems()
		{
			for (int i = 0; i < dtoCollection.Count; i++)
			{
				Add(dtoCollection[i]);
			}
		}

		private DorriZo_Interface.UiUtility.VirtualTreeItem CreateVTItem(DTO dto)
		{
			GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(itemType);

			// The lookup uses the DTO's runtime type, so the item type needs a public constructor
			// taking exactly that type; a base-typed parameter alone will not match.
			var paramCtor = itemType.GetConstructor(new[] { dto.GetType() });
			GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(paramCtor);

			var vtItem = paramCtor.Invoke(new object[] { dto });
			GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.True(vtItem is DorriZo_Interface.UiUtility.VirtualTreeItem);

			return vtItem as DorriZo_Interface.UiUtility.VirtualTreeItem;
		}

		/// <summary>
		/// Adds the dto to the list of items
		/// </summary>
		/// <param name="dto"></param>
		public virtual DorriZo_Interface.UiUtility.VirtualTreeItem Add(DTO dto)
		{
			DorriZo_Interface.UiUtility.VirtualTreeItem vtItem = null;
			{
				// Every added DTO gets a fresh wrapper; adding the same DTO twice gives two
				// separate items.
				vtItem = CreateVTItem(dto);
			}

			if (items == null)
			{
				items = new List<DorriZo_Interface.UiUtility.VirtualTreeItem>();
			}

			items.Add(vtItem);

			return vtItem;
		}

		void TreeList.IVirtualTreeListData.VirtualTreeGetChildNodes(VirtualTreeGetChildNodesInfo info)
		{
			// The adapter exposes a flat list: every wrapped item is returned as a child of the
			// root.
			info.Children = Items;
		}

		void TreeList.IVirtualTreeListData.VirtualTreeGetCellValue(VirtualTreeGetCellValueInfo info)
		{
		}

		void TreeList.IVirtualTreeListData.VirtualTreeSetCellValue(VirtualTreeSetCellValueInfo info)
		{
		}
	}
}
