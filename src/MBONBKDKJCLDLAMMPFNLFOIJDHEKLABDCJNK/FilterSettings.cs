/*
 * Exposes a filter-condition collection to DevExpress XtraSerializer. On load, the serializer
 * clears the collection and then creates each item through the Xtra-prefixed methods. The
 * collection passed in is modified in place, not copied.
 */
using DevExpress.Utils.Serializing;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	internal class FilterSettings
	{
		private readonly ColumnFilterConditionCollection filterConditions;

		public FilterSettings(ColumnFilterConditionCollection conditions)
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			this.filterConditions = conditions;
		}

		[XtraSerializableProperty(XtraSerializationVisibility.Collection, true, false, true, 1001)]
		public ColumnFilterConditionCollection FilterConditions
		{
			get
			{
				return this.filterConditions;
			}
		}

		/// <summary>
		/// Always true, so the conditions are written even when the collection is empty.
		/// </summary>
		private bool ShouldSerializeFilterConditions()
		{
			return true;
		}

		internal void XtraClearFilterConditions(XtraItemEventArgs e)
		{
			this.filterConditions.Clear();
		}

		/// <summary>
		/// Each new condition is added before it is returned, so the serializer fills an item that
		/// already belongs to the collection.
		/// </summary>
		internal object XtraCreateFilterConditionsItem(XtraItemEventArgs e)
		{
			ColumnFilterCondition condition = new ColumnFilterCondition();
			this.filterConditions.Add(condition);
			return condition;
		}
	}
}
