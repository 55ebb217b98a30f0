using System.Collections;
using System.Windows.Forms;
using Melvemex.Shared.General.UserinterfaceLayer.General;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// Combo box of DaltavoImageComboBoxItems; DaltavoImageComboBoxItemCollection reaches its items
	/// through the methods below.
	/// </summary>
	public class DaltavoImageComboBox : ComboBox
	{
		public DaltavoImageComboBox()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
		}

		/// <summary>The item at the index.</summary>
		public DaltavoImageComboBoxItem GetItem(int index) => (DaltavoImageComboBoxItem)base.Items[index];

		/// <summary>Replaces the item at the index.</summary>
		public void SetItem(int index, DaltavoImageComboBoxItem item) => base.Items[index] = item;

		/// <summary>Count.</summary>
		public int GetCount() => base.Items.Count;

		public IEnumerator GetEnumerator() => base.Items.GetEnumerator();

		/// <summary>Inserts the item at the index and gives that index.</summary>
		public int InsertItem(int index, DaltavoImageComboBoxItem item)
		{
			base.Items.Insert(index, item);
			return index;
		}

		public void Clear() => base.Items.Clear();

		/// <summary>Removes the item at the index.</summary>
		public void RemoveItemAt(int index) => base.Items.RemoveAt(index);
	}
}
