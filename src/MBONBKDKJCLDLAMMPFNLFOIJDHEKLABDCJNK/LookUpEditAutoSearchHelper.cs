/*
 * Adds type-ahead search and keyboard paging to a DevExpress LookUpEdit whose DataSource is an
 * ICollection. The base handler calls Search and the Move overrides. Each of them reads the editor
 * field, works by position over the data source, and moves the selection by setting ItemIndex.
 * When the editor is not a LookUpEdit, or its source is not an ICollection, they do nothing, and
 * GetCount gives 0.
 */
using System;
using System.Collections;
using System.Reflection;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	public class LookUpEditAutoSearchHelper : SwiRaC.AutoSearchHandler
	{
		public LookUpEditAutoSearchHelper(PopupBaseAutoSearchEdit edit)
			: base(edit)
		{
		}

		/// <summary>
		/// Reads the named property by reflection and returns null for a null source.
		/// </summary>
		private object GetPropertyValue(object source, string propertyName)
		{
			if (source == null)
			{
				return null;
			}
			return source.GetType().GetProperty(propertyName).GetValue(source, null);
		}

		private int GetCount()
		{
			LookUpEdit lookUpEdit = editor as LookUpEdit;
			if (lookUpEdit == null)
			{
				return 0;
			}
			ICollection lookUpEditBaseComboDataSource = ((RepositoryItemLookUpEditBase)lookUpEdit.Properties).DataSource as ICollection;
			if (lookUpEditBaseComboDataSource != null)
			{
				return lookUpEditBaseComboDataSource.Count;
			}
			return 0;
		}

		protected override void Search(string searchText, bool ignoreCase)
		{
			LookUpEdit lookUpEdit = editor as LookUpEdit;
			if (lookUpEdit == null)
			{
				return;
			}
			ICollection lookUpEditBaseComboDataSource = ((RepositoryItemLookUpEditBase)lookUpEdit.Properties).DataSource as ICollection;
			if (lookUpEditBaseComboDataSource == null)
			{
				return;
			}
			// The text is appended first. Matching then uses the accumulated searchText field, not
			// the searchText parameter alone.
			AppendSearchText(searchText);
			// The counter also advances past null items, so it always equals the item's position
			// and therefore its ItemIndex.
			int num = -1;
			foreach (object o in lookUpEditBaseComboDataSource)
			{
				num++;
				if (o != null)
				{
					object obj = GetPropertyValue(o, ((RepositoryItemLookUpEditBase)lookUpEdit.Properties).DisplayMember);
					string text = (obj == null) ? string.Empty : obj.ToString();
					// A match equal to the current selection is passed over. For example, if items
					// 1 and 3 both match and 3 is selected, the selection moves to 1. If only the
					// selected item matches, nothing changes.
					if (text.StartsWith(this.searchText, ignoreCase ? StringComparison.InvariantCultureIgnoreCase : StringComparison.InvariantCulture) && lookUpEdit.ItemIndex != num)
					{
						lookUpEdit.ItemIndex = num;
						return;
					}
				}
			}
			// When nothing matches, the selection stays as it was.
		}

		protected override void MoveNext()
		{
			LookUpEdit lookUpEdit = editor as LookUpEdit;
			if (lookUpEdit == null)
			{
				return;
			}
			if (lookUpEdit.ItemIndex < GetCount() - 1)
			{
				lookUpEdit.ItemIndex++;
			}
		}

		protected override void MovePageDown()
		{
			LookUpEdit lookUpEdit = editor as LookUpEdit;
			if (lookUpEdit == null)
			{
				return;
			}
			// Clamps to the last item. For example, with index 2, DropDownRows 7 and 5 items,
			// min(9, 4) gives 4. With an empty source the result is -1.
			lookUpEdit.ItemIndex = Math.Min(lookUpEdit.ItemIndex + lookUpEdit.Properties.DropDownRows, GetCount() - 1);
		}

		protected override void MovePageUp()
		{
			LookUpEdit lookUpEdit = editor as LookUpEdit;
			if (lookUpEdit == null)
			{
				return;
			}
			// Clamps at 0 so the index never goes negative.
			lookUpEdit.ItemIndex = Math.Max(lookUpEdit.ItemIndex - lookUpEdit.Properties.DropDownRows, 0);
		}

		protected override void MovePrevious()
		{
			LookUpEdit lookUpEdit = editor as LookUpEdit;
			if (lookUpEdit == null)
			{
				return;
			}
			if (lookUpEdit.ItemIndex > 0)
			{
				lookUpEdit.ItemIndex--;
			}
		}
	}
}
