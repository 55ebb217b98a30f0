using System;
using System.Collections.Generic;
using System.Linq;
using FilterSystem;
using Melvemex.Shared.General.UserinterfaceLayer.General;
using ComparisonOperator = FilterSystem.FilterActionItem;

namespace Melvemex.BLFramework.General.UserinterfaceLayer.Base.Dialogs.ListControl.Filter
{
	public partial class FilterForm
	{
		/// <summary>
		/// The object types a row offers, each with its properties and their value types; a derived
		/// row fills it in MapList.
		/// </summary>
		protected readonly Dictionary<string, Dictionary<string, Type>> ObjectProperties = new Dictionary<string, Dictionary<string, Type>>();

		protected virtual void MapList()
		{
		}

		/// <summary>
		/// Lists the object types and selects the given one, or the first when it is not listed.
		/// </summary>
		protected virtual void ReloadObjectType(string objectType)
		{
			cmbObjectType.Items.Clear();
			cmbObjectType.Items.AddRange(ObjectProperties.Keys.ToArray());
			cmbObjectType.SelectedItem = objectType;
			if (cmbObjectType.SelectedIndex == -1 && cmbObjectType.Items.Count > 0)
			{
				cmbObjectType.SelectedIndex = 0;
			}
			FilterItem.ObjectType = GetDomainObjectType();
		}

		/// <summary>
		/// Lists the properties of the object type and selects the row's one, or the first when it
		/// is not listed.
		/// </summary>
		protected virtual void ReloadObjectProperty(string objectType)
		{
			cmbObjectProperty.Items.Clear();
			if (objectType != null && ObjectProperties.TryGetValue(objectType, out Dictionary<string, Type> properties))
			{
				cmbObjectProperty.Items.AddRange(properties.Keys.ToArray());
			}
			cmbObjectProperty.SelectedItem = FilterItem.ObjectProperty;
			if (cmbObjectProperty.SelectedIndex == -1 && cmbObjectProperty.Items.Count > 0)
			{
				cmbObjectProperty.SelectedIndex = 0;
			}
			FilterItem.ObjectProperty = GetDataEnityProperty();
		}

		/// <summary>
		/// Keeps the row's comparison when the property offers it, otherwise takes the property's
		/// first one.
		/// </summary>
		protected virtual void ReloadComparisonOperater(string objectProperty)
		{
			List<ComparisonOperator> operators = null;
			GetComparisonOperatorSubList(objectProperty, ref operators);
			if (!operators.Contains(FilterItem.Action))
			{
				FilterItem.Action = operators.FirstOrDefault();
			}
		}

		/// <summary>
		/// The data type of the selected property; Min when none is selected.
		/// </summary>
		protected virtual FilterDataTypeItem GetDataType()
		{
			Type type = null;
			if (ObjectProperties.TryGetValue(FilterItem.ObjectType ?? string.Empty, out Dictionary<string, Type> properties))
			{
				properties.TryGetValue(FilterItem.ObjectProperty ?? string.Empty, out type);
			}
			return FilterDataTypeItem.Get(type);
		}

		protected virtual string GetDomainObjectType()
		{
			return cmbObjectType.SelectedItem as string ?? string.Empty;
		}

		protected virtual string GetDataEnityProperty()
		{
			return cmbObjectProperty.SelectedItem as string ?? string.Empty;
		}
	}
}
