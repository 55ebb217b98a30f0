/*
 * Models one filter condition on an object property and tests values against it. Edits to Not,
 * Action, Value1 and Value2 raise a Changed flag only when the value really differs, and a
 * DataType change resets both values to that type's default. The action is held within
 * PossibleActions: the list setter moves the action to the earliest allowed entry of
 * GeneralFilterAction.All, and the Action setter drops anything outside the list. The Enable and
 * Edit properties report which inputs apply to the current type and action, and the IsMatch
 * overloads apply the action to a value of the matching type.
 */
using Melvemex.Shared.General.UserinterfaceLayer.General;
using GeneralFilterAction = FilterSystem.FilterActionItem;
using GeneralFilterDataType = FilterSystem.FilterDataTypeItem;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace GeneralUi
{
    public class GeneralFilterItem
    {
        #region Properties

        public string ObjectType { get { return objectType; } set { objectType = value; } }
        private string objectType;

        public string ObjectProperty { get { return objectProperty; } set { objectProperty = value; } }
        private string objectProperty;

        public bool Not
        {
            get { return negate; }
            set
            {
                // Assigning the same value leaves Changed untouched, so only real edits count.
                if (negate != value)
                {
                    negate = value;
                    changed = true;
                }
            }
        }
        private bool negate;

        /// <summary>
        /// ObjectType, ObjectProperty and FixedList never set this flag, and DataType sets it only
        /// through the value reset.
        /// </summary>
        public bool Changed { get { return changed; } set { changed = value; } }
        private bool changed;

        public GeneralFilterAction Action
        {
            get { return action; }
            set
            {
                // An action outside PossibleActions is ignored without error, so set
                // PossibleActions first when both change.
                if (action != value && possibleActions.Contains(value))
                {
                    action = value;
                    changed = true;
                }
            }
        }
        private GeneralFilterAction action;

        public List<GeneralFilterAction> PossibleActions
        {
            get { return possibleActions; }
            set
            {
                // An empty list is ignored and the old one kept. If the current action is not in
                // the new list, the earliest entry of All that the list holds becomes the action,
                // set through Action so Changed is raised.
                if (possibleActions != value && value.Count > 0)
                {
                    possibleActions = value;
                    if (possibleActions != null)
                    {
                        if (!possibleActions.Contains(action))
                        {
                            foreach (GeneralFilterAction item in GeneralFilterAction.All)
                            {
                                if (possibleActions.Contains(item))
                                {
                                    Action = item;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        private List<GeneralFilterAction> possibleActions;

        /// <summary>
        /// object.Equals compares boxed values by content, so assigning 5 over a boxed 5 is not a
        /// change.
        /// </summary>
        public object Value1 { get { return value1; } set { if (!object.Equals(value1, value)) { value1 = value; changed = true; } } }
        private object value1;

        public object Value2 { get { return value2; } set { if (!object.Equals(value2, value)) { value2 = value; changed = true; } } }
        private object value2;

        public bool EnableAction { get { return DataType.DataType == GeneralFilterDataTypeEnum.String || DataType.DataType == GeneralFilterDataTypeEnum.Integer || DataType.DataType == GeneralFilterDataTypeEnum.Boolean || DataType.DataType == GeneralFilterDataTypeEnum.Double || DataType.DataType == GeneralFilterDataTypeEnum.Date; } }

        public bool EnableValue1 { get { return DataType.DataType == GeneralFilterDataTypeEnum.String || DataType.DataType == GeneralFilterDataTypeEnum.Integer || DataType.DataType == GeneralFilterDataTypeEnum.Boolean || DataType.DataType == GeneralFilterDataTypeEnum.Double || DataType.DataType == GeneralFilterDataTypeEnum.Date; } }
        /// <summary>
        /// A second value is needed only for Between and never for String items.
        /// </summary>
        public bool EnableValue2 { get { return (DataType.DataType == GeneralFilterDataTypeEnum.Integer || DataType.DataType == GeneralFilterDataTypeEnum.Boolean || DataType.DataType == GeneralFilterDataTypeEnum.Double || DataType.DataType == GeneralFilterDataTypeEnum.Date) && action.FilterAction == GeneralFilterActionEnum.Between; } }
        public bool EditValues { get { return DataType.DataType == GeneralFilterDataTypeEnum.String || DataType.DataType == GeneralFilterDataTypeEnum.Integer || DataType.DataType == GeneralFilterDataTypeEnum.Double || DataType.DataType == GeneralFilterDataTypeEnum.Date; } }
        public bool ButtonValues { get { return DataType.DataType == GeneralFilterDataTypeEnum.Date; } }

        public GeneralFilterDataType DataType
        {
            get { return dataType; }
            set
            {
                // The reset goes through the value setters, so Changed is set whenever the new
                // default differs from a current value.
                if (dataType != value)
                {
                    dataType = value;
                    ResetValues();
                }
            }
        }
        private GeneralFilterDataType dataType;

        private void ResetValues()
        {
            Value1 = dataType.DefaultValue;
            Value2 = dataType.DefaultValue;
        }

        public bool FixedList
        {
            get { return fixedList; }
            set { fixedList = value; }
        }
        private bool fixedList;

        #endregion

        public GeneralFilterItem()
        {
            ModuleGuard.Current.Initialize();
            objectType = String.Empty;
            objectProperty = String.Empty;
            // Set directly because the list is still empty and the Action setter would refuse it.
            action = GeneralFilterAction.Get(GeneralFilterActionEnum.Min);
            possibleActions = new List<GeneralFilterAction>();
            dataType = GeneralFilterDataType.Get(GeneralFilterDataTypeEnum.String);
            ResetValues();

            // Filled through the getter, not the setter, so the Min action is kept as it is.
            foreach (GeneralFilterAction item in GeneralFilterAction.All)
            {
                PossibleActions.Add(item);
            }
        }

        /// <summary>
        /// DataType, PossibleActions and FixedList are copied before the action and values. Setting
        /// Value1 and Value2 here raises Changed on the clone.
        /// </summary>
        public GeneralFilterItem Clone()
        {
            // DataType comes first because its setter would wipe values copied earlier, and
            // PossibleActions precedes Action because Action rejects entries outside the list. An
            // empty source list is ignored by the setter, leaving the clone with every action.
            return new GeneralFilterItem
            {
                Not = negate,
                ObjectType = objectType,
                ObjectProperty = objectProperty,
                DataType = dataType,
                PossibleActions = new List<GeneralFilterAction>(possibleActions),
                FixedList = fixedList,
                Action = action,
                Value1 = value1,
                Value2 = value2
            };
        }

        #region Reading / Testing
        /// <summary>
        /// &amp;&amp; binds more loosely than ^, so a type mismatch returns false even when Not is
        /// set; otherwise Not flips the action's result, e.g. Validate true with Not gives false.
        /// Value1 must hold a bool for the unboxing cast to succeed.
        /// </summary>
        public bool IsMatch(bool value)
        {
            return DataType.DataType == GeneralFilterDataTypeEnum.Boolean && (action.Validate(value, (bool)value1)) ^ negate;
        }
        public bool IsMatch(DateTime value)
        {
            // Both values are unboxed, so each must hold a DateTime whatever the action.
            return DataType.DataType == GeneralFilterDataTypeEnum.Date && (action.Validate(value, (DateTime)value1, (DateTime)value2)) ^ negate;
        }
        public bool IsMatch(int value)
        {
            return DataType.DataType == GeneralFilterDataTypeEnum.Integer && (action.Validate(value, (int)value1, (int)value2)) ^ negate;
        }
        public bool IsMatch(string value)
        {
            return DataType.DataType == GeneralFilterDataTypeEnum.String && (action.Validate(value, (string)value1)) ^ negate;
        }
        #endregion

    }

    /// <summary>
    /// Behaves as GeneralFilterItem; the base constructor has already called
    /// ModuleGuard.Current.Initialize before the call below.
    /// </summary>
    [Obsolete("use GeneralFilterItem instead")]
    public class LegacyFilterItem : GeneralFilterItem
    {
        public LegacyFilterItem()
        {
            ModuleGuard.Current.Initialize();
        }
    }
}
