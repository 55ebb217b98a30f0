using System;
using DevExpress.XtraEditors;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// Keyboard search for an ImageComboBoxEdit: typed text selects the first item whose
	/// description starts with it; the arrow and page keys move the selection.
	/// </summary>
	public class ImageComboBoxEditAutoSearchHelper : SwiRaC.AutoSearchHandler
	{
		public ImageComboBoxEditAutoSearchHelper(ImageComboBoxEdit edit)
			: base(edit)
		{
		}

		private ImageComboBoxEdit Edit => (ImageComboBoxEdit)editor;

		private int Count => Edit.Properties.Items.Count;

		protected override void Search(string text, bool ignoreCase)
		{
			AppendSearchText(text);
			StringComparison comparison = ignoreCase ? StringComparison.InvariantCultureIgnoreCase : StringComparison.InvariantCulture;
			for (int i = 0; i < Count; i++)
			{
				if (Convert.ToString(Edit.Properties.Items[i]).StartsWith(searchText, comparison))
				{
					Edit.SelectedIndex = i;
					return;
				}
			}
		}

		protected override void MoveNext() => Edit.SelectedIndex = Math.Min(Edit.SelectedIndex + 1, Count - 1);

		protected override void MovePrevious() => Edit.SelectedIndex = Math.Max(Edit.SelectedIndex - 1, 0);

		protected override void MovePageDown() => Edit.SelectedIndex = Math.Min(Edit.SelectedIndex + Edit.Properties.DropDownRows, Count - 1);

		protected override void MovePageUp() => Edit.SelectedIndex = Math.Max(Edit.SelectedIndex - Edit.Properties.DropDownRows, 0);
	}
}
