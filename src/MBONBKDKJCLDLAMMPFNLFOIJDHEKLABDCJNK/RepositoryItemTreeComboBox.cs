using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// Combo box repository item for tree list cells, with its editor.
	/// </summary>
	public class RepositoryItemTreeComboBox : RepositoryItemComboBox
	{
		/// <summary>
		/// The editor of the combo box repository item.
		/// </summary>
		public class TreeComboBoxEdit : ComboBoxEdit
		{
		}
	}
}
