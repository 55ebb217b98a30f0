using FilterSystem;

namespace Melvemex.Shared.General.UserinterfaceLayer.General
{
	/// <summary>
	/// One filter condition: an object type and property, a comparison and up to two values. Which
	/// inputs a row shows follows from the data type and the comparison.
	/// </summary>
	public class FilterItem
	{
		public string ObjectType { get; set; } = string.Empty;

		public string ObjectProperty { get; set; } = string.Empty;

		public FilterDataTypeItem DataType { get; set; } = FilterDataTypeItem.Get(GeneralFilterDataTypeEnum.Min);

		public bool Not { get; set; }

		public FilterActionItem Action { get; set; }

		public object Value1 { get; set; }

		public object Value2 { get; set; }

		public bool EnableAction => DataType != null && DataType.DataType != GeneralFilterDataTypeEnum.Min;

		public bool EnableValue1 => Action != null && Action.FilterAction != GeneralFilterActionEnum.Min;

		public bool EnableValue2 => Action != null && Action.FilterAction == GeneralFilterActionEnum.Between;

		/// <summary>
		/// Yes/no values are chosen from a list.
		/// </summary>
		public bool FixedList => DataType != null && DataType.DataType == GeneralFilterDataTypeEnum.Boolean;

		/// <summary>
		/// Dates are picked with the button next to the value; the other types are typed in.
		/// </summary>
		public bool EditValues => DataType == null || DataType.DataType != GeneralFilterDataTypeEnum.Date;

		public bool ButtonValues => DataType != null && DataType.DataType == GeneralFilterDataTypeEnum.Date;
	}
}
