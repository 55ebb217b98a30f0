using DevExpress.Utils.Serializing;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// A column filter condition of the ExtendedTreeList: the column's value must equal Value. The
	/// column is kept by field name, so a condition restored from saved settings finds its column.
	/// </summary>
	public class ColumnFilterCondition
	{
		public ColumnFilterCondition()
		{
		}

		public ColumnFilterCondition(TreeListColumn column, object value, string displayText)
		{
			FieldName = column.FieldName;
			Value = value;
			DisplayText = displayText;
		}

		[XtraSerializableProperty]
		public string FieldName { get; set; }

		[XtraSerializableProperty]
		public object Value { get; set; }

		[XtraSerializableProperty]
		public string DisplayText { get; set; }

		public bool IsFor(TreeListColumn column)
		{
			return column != null && column.FieldName == FieldName;
		}

		public bool Fits(TreeListNode node)
		{
			return Equals(node.GetValue(FieldName), Value);
		}

		public override string ToString()
		{
			return string.Format("[{0}] = '{1}'", FieldName, DisplayText);
		}
	}
}
