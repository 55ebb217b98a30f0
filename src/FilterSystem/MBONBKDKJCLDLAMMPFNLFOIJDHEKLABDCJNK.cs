/*
 * Provides two sets of fixed value objects for filter lists: one item per comparison operator and
 * one item per filter data type. Each set is built once, lazily, in a static list and searched by
 * linear scan. Outside code cannot construct the items, so a lookup keeps returning the same
 * instance. An operator item does three things: it converts between the filter-action enum and
 * ECompositeOperator, gives a display string, and evaluates its comparison on int, DateTime, bool
 * or string values. For string values, wildcard patterns are turned into anchored regular
 * expressions. A data-type item maps CLR types to the data-type enum and supplies a default value
 * and a type-name description.
 */
using Melvemex.Shared.General.TransferLayer;
using Melvemex.Shared.General.TransferLayer.ExpressionSystem;
using Melvemex.Shared.General.UserinterfaceLayer;
using Melvemex.Shared.General.UserinterfaceLayer.General;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace FilterSystem
{
    //Klasse für Anzeige in der Combobox
    public class FilterActionItem
    {
        /// <summary>
        /// The only state of an item. The private constructor sets it once and nothing changes it
        /// afterwards, so each item in All stands for one fixed operator.
        /// </summary>
        private GeneralFilterActionEnum filterAction;
        private FilterActionItem()
        {
        }

        /// <summary>
        /// Construction is private so that items come only from All, which holds one instance per
        /// enum value from Min to Contains.
        /// </summary>
        private FilterActionItem(GeneralFilterActionEnum a)
        {
            filterAction = a;
        }

        public GeneralFilterActionEnum FilterAction
        {
            get
            {
                return filterAction;
            }
        }
        /// <summary>
        /// Computed on each read by GetDescription; nothing is cached on the item itself.
        /// </summary>
        public string Description
        {
            get
            {
                return GetDescription(FilterAction);
            }
        }

        /// <summary>
        /// Min and any value not listed yield an empty string. Every other operator returns the
        /// string that the SharedTranslator call gives for that operator's own numeric key.
        /// </summary>
        public static string GetDescription(GeneralFilterActionEnum a)
        {
            switch (a)
            {
                case GeneralFilterActionEnum.Min:
                    {
                        return string.Empty;
                    }
                case GeneralFilterActionEnum.Equal:
                    {
                        return CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500344);
                    }
                case GeneralFilterActionEnum.Less:
                    {
                        return CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500345);
                    }
                case GeneralFilterActionEnum.More:
                    {
                        return CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500349);
                    }
                case GeneralFilterActionEnum.LessAndEqual:
                    {
                        return CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500346);
                    }
                case GeneralFilterActionEnum.MoreAndEqual:
                    {
                        return CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500347);
                    }
                case GeneralFilterActionEnum.Between:
                    {
                        return CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500342);
                    }
                case GeneralFilterActionEnum.WildCard:
                    {
                        return CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500348);
                    }
                case GeneralFilterActionEnum.Contains:
                    {
                        return CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500343);
                    }
                default:
                    return string.Empty;

            }
        }

        /// <summary>
        /// Cache behind All. It stays null until the first read and is never replaced after that.
        /// </summary>
        private static List<FilterActionItem> all;
        public static List<FilterActionItem> All
        {
            get
            {
                if (all == null)
                {
                    all = new List<FilterActionItem>();
                    // Steps through every integer from Min to Contains inclusive, so Min gets an
                    // item too and list order follows the enum's numeric order. An enum value
                    // outside that range gets no item, and Get returns null for it.
                    for (GeneralFilterActionEnum a = GeneralFilterActionEnum.Min; a <= GeneralFilterActionEnum.Contains; a++)
                    {
                        all.Add(new FilterActionItem(a));
                    }
                }
                return all;
            }
        }

        /// <summary>
        /// Linear scan of All that returns the first item with the given action, or null when none
        /// matches. Because All holds cached instances, repeated calls return the same object.
        /// </summary>
        public static FilterActionItem Get(GeneralFilterActionEnum generalFilterActionEnum)
        {
            foreach (FilterActionItem a in All)
            {
                if (a.FilterAction == generalFilterActionEnum)
                {
                    return a;
                }
            }
            return null;
        }

        /// <summary>
        /// ToFilterAction turns any operator without a mapping into Min, and Min is in All, so this
        /// returns the Min item rather than null for such operators.
        /// </summary>
        public static FilterActionItem Get(ECompositeOperator eCompositeOperator)
        {
            return Get(ToFilterAction(eCompositeOperator));
        }

        /// <summary>
        /// Inverse of ToCompositeOperator for the eight shared operators. For example,
        /// ECompositeOperator.Less gives GeneralFilterActionEnum.Less, which maps back to
        /// ECompositeOperator.Less; ECompositeOperator.Null or any other value falls to Min.
        /// </summary>
        public static GeneralFilterActionEnum ToFilterAction(ECompositeOperator a)
        {
            switch (a)
            {
                case ECompositeOperator.Equal:
                    {
                        return GeneralFilterActionEnum.Equal;
                    }
                case ECompositeOperator.Less:
                    {
                        return GeneralFilterActionEnum.Less;
                    }
                case ECompositeOperator.More:
                    {
                        return GeneralFilterActionEnum.More;
                    }
                case ECompositeOperator.LessAndEqual:
                    {
                        return GeneralFilterActionEnum.LessAndEqual;
                    }
                case ECompositeOperator.MoreAndEqual:
                    {
                        return GeneralFilterActionEnum.MoreAndEqual;
                    }
                case ECompositeOperator.Between:
                    {
                        return GeneralFilterActionEnum.Between;
                    }
                case ECompositeOperator.WildCard:
                    {
                        return GeneralFilterActionEnum.WildCard;
                    }
                case ECompositeOperator.Contains:
                    {
                        return GeneralFilterActionEnum.Contains;
                    }
                default:
                    return GeneralFilterActionEnum.Min;

            }
        }
        /// <summary>
        /// Min and any unmapped action become ECompositeOperator.Null. A round trip therefore goes
        /// Min to Null and back to Min through ToFilterAction.
        /// </summary>
        public static ECompositeOperator ToCompositeOperator(GeneralFilterActionEnum a)
        {
            switch (a)
            {
                case GeneralFilterActionEnum.Equal:
                    {
                        return ECompositeOperator.Equal;
                    }
                case GeneralFilterActionEnum.Less:
                    {
                        return ECompositeOperator.Less;
                    }
                case GeneralFilterActionEnum.More:
                    {
                        return ECompositeOperator.More;
                    }
                case GeneralFilterActionEnum.LessAndEqual:
                    {
                        return ECompositeOperator.LessAndEqual;
                    }
                case GeneralFilterActionEnum.MoreAndEqual:
                    {
                        return ECompositeOperator.MoreAndEqual;
                    }
                case GeneralFilterActionEnum.Between:
                    {
                        return ECompositeOperator.Between;
                    }
                case GeneralFilterActionEnum.WildCard:
                    {
                        return ECompositeOperator.WildCard;
                    }
                case GeneralFilterActionEnum.Contains:
                    {
                        return ECompositeOperator.Contains;
                    }
                default:
                    return ECompositeOperator.Null;

            }
        }
        /// <summary>
        /// Converts the stored action. An item obtained through Get(ECompositeOperator) gives back
        /// the operator it was looked up with, as long as that operator is one of the eight mapped
        /// ones.
        /// </summary>
        public ECompositeOperator GetCompositeOperator()
        {
            return ToCompositeOperator(filterAction);
        }
        //Validiert
        public bool Validate(int valueToValidate, int value1, int value2)
        {
            // Only Between reads value2, and it is inclusive at both ends: with value1 3 and
            // value2 7, inputs 3 and 7 pass and 8 fails. If value1 exceeds value2, no input
            // passes. WildCard, Contains and Min always give false for integers.
            switch (FilterAction)
            {
                case GeneralFilterActionEnum.Equal:
                    return (valueToValidate == value1);

                case GeneralFilterActionEnum.Less:
                    return (valueToValidate < value1);

                case GeneralFilterActionEnum.More:
                    return (valueToValidate > value1);

                case GeneralFilterActionEnum.LessAndEqual:
                    return (valueToValidate <= value1);

                case GeneralFilterActionEnum.MoreAndEqual:
                    return (valueToValidate >= value1);

                case GeneralFilterActionEnum.Between:
                    return (valueToValidate >= value1 && valueToValidate <= value2);

                default:
                    return false;
            }
        }
        public bool Validate(DateTime valueToValidate, DateTime value1, DateTime value2)
        {
            // Every comparison uses only the Date part, so the time of day is ignored. For
            // example, 10:00 and 23:59 on the same day count as Equal, and Between with both
            // bounds on one day accepts any time on that day.
            switch (FilterAction)
            {
                case GeneralFilterActionEnum.Equal:
                    return (valueToValidate.Date == value1.Date);

                case GeneralFilterActionEnum.Less:
                    return (valueToValidate.Date < value1.Date);

                case GeneralFilterActionEnum.More:
                    return (valueToValidate.Date > value1.Date);

                case GeneralFilterActionEnum.LessAndEqual:
                    return (valueToValidate.Date <= value1.Date);

                case GeneralFilterActionEnum.MoreAndEqual:
                    return (valueToValidate.Date >= value1.Date);

                case GeneralFilterActionEnum.Between:
                    return (valueToValidate.Date >= value1.Date && valueToValidate.Date <= value2.Date);

                default:
                    return false;
            }
        }
        public bool Validate(bool valueToValidate, bool value1)
        {
            // Booleans support only Equal; every other action, including Less or Between, returns
            // false.
            switch (FilterAction)
            {
                case GeneralFilterActionEnum.Equal:
                    return (valueToValidate == value1);

                default:
                    return false;
            }
        }
        public bool Validate(string valueToValidate, string value1)
        {
            // Equal and Contains compare ordinally and case-sensitively, while WildCard ignores
            // case through IsWildCardMatch's default argument. valueToValidate must not be null
            // for any of these three actions, and Contains also throws when value1 is null.
            switch (FilterAction)
            {
                case GeneralFilterActionEnum.Equal:
                    return (valueToValidate.Equals(value1));

                case GeneralFilterActionEnum.WildCard:
                    return (IsWildCardMatch(valueToValidate, value1));

                case GeneralFilterActionEnum.Contains:
                    return (valueToValidate.Contains(value1));

                default:
                    return false;
            }
        }

        /// <summary>
        /// A new Regex is built from the converted pattern on every call. c selects IgnoreCase and
        /// defaults to true, which is the value the one caller in this class relies on.
        /// </summary>
        private static bool IsWildCardMatch(string a, string b, bool c = true)
        {
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(WildCardToRegex(b), (c ? System.Text.RegularExpressions.RegexOptions.IgnoreCase : System.Text.RegularExpressions.RegexOptions.None));
            return regex.IsMatch(a);
        }

        /// <summary>
        /// Builds the pattern one character at a time between a start and end anchor. Each listed
        /// special character is replaced: most by a fixed string returned by the CALVARA lookup for
        /// its numeric key, and '?' by a plain dot. Unlisted characters are copied unchanged and
        /// keep any meaning they have in regex syntax, such as '+' or '['. An empty pattern gives
        /// ^$, which matches only the empty string.
        /// </summary>
        private static string WildCardToRegex(string a)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("^");
            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] == '.')
                {
                    sb.Append(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(178118));
                }
                else if (a[i] == '(')
                {
                    sb.Append(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(178126));
                }
                else if (a[i] == ')')
                {
                    sb.Append(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(178136));
                }

                // This chain continues the one above, so each character is handled by exactly one
                // branch and appended once.
                else if (a[i] == '*')
                {
                    sb.Append(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(20826));
                }
                else if (a[i] == '?')
                {
                    // The regex dot matches any single character other than a newline. For
                    // example, "a?c" becomes ^a.c$, which matches "abc" but not "ac".
                    sb.Append('.');
                }
                else if (a[i] == '#')
                {
                    sb.Append(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(178146));
                }
                else if (a[i] == '@')
                {
                    sb.Append(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(178160));
                }
                else if (a[i] == '$')
                {
                    sb.Append(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(178180));
                }
                else if (a[i] == '~')
                {
                    sb.Append(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(178206));
                }
                else
                {
                    // Copied as is, so letters and digits match themselves, and with IgnoreCase
                    // their case does not matter.
                    sb.Append(a[i]);
                }
            }
            // Together with the opening ^, this closing anchor forces a whole-string match, so the
            // pattern "ab" does not match "abc".
            sb.Append("$");
            return sb.ToString();
        }

    }
    /// <summary>
    /// One fixed item per filter data type, built only through All in the same way as the operator
    /// items. It adds a default value and a mapping from CLR types.
    /// </summary>
    public class FilterDataTypeItem
    {
        private GeneralFilterDataTypeEnum dataType;
        private FilterDataTypeItem()
        {
        }

        private FilterDataTypeItem(GeneralFilterDataTypeEnum a)
        {
            dataType = a;
        }

        public GeneralFilterDataTypeEnum DataType
        {
            get
            {
                return dataType;
            }
        }

        /// <summary>
        /// Each value is returned boxed: "" for String, int 0 for Integer, double 0.0 for Double,
        /// true for Boolean, and null for Min or any unlisted value. Date returns DateTime.Now at
        /// the moment of each read, so two reads differ and both carry the current time of day.
        /// </summary>
        public object DefaultValue
        {
            get
            {
                switch (dataType)
                {
                    case GeneralFilterDataTypeEnum.String:
                        {
                            return string.Empty;
                        }
                    case GeneralFilterDataTypeEnum.Integer:
                        {
                            return 0;
                        }
                    case GeneralFilterDataTypeEnum.Double:
                        {
                            return 0.0;
                        }
                    case GeneralFilterDataTypeEnum.Date:
                        {
                            return DateTime.Now;
                        }
                    case GeneralFilterDataTypeEnum.Boolean:
                        {
                            return true;
                        }
                    case GeneralFilterDataTypeEnum.Min:
                        {
                            return null;
                        }
                }
                return null;
            }
        }
        public string Description
        {
            get
            {
                return GetDescription(DataType);
            }
        }

        /// <summary>
        /// Descriptions are CLR type names, so String, Integer, Double, Date and Boolean show as
        /// String, Int32, Double, DateTime and Boolean. Min uses a fixed string from the CALVARA
        /// lookup, and unlisted values give an empty string.
        /// </summary>
        public static string GetDescription(GeneralFilterDataTypeEnum a)
        {
            switch (a)
            {
                case GeneralFilterDataTypeEnum.Min:
                    {
                        return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(8178);
                    }
                case GeneralFilterDataTypeEnum.String:
                    {
                        return typeof(string).Name;
                    }
                case GeneralFilterDataTypeEnum.Integer:
                    {
                        return typeof(int).Name;
                    }
                case GeneralFilterDataTypeEnum.Double:
                    {
                        return typeof(double).Name;
                    }
                case GeneralFilterDataTypeEnum.Date:
                    {
                        return typeof(DateTime).Name;
                    }
                case GeneralFilterDataTypeEnum.Boolean:
                    {
                        return typeof(Boolean).Name;
                    }
                default:
                    return string.Empty;

            }
        }

        private static List<FilterDataTypeItem> all;
        public static List<FilterDataTypeItem> All
        {
            get
            {
                if (all == null)
                {
                    all = new List<FilterDataTypeItem>();
                    // Covers every integer from Min through Boolean, so Min also has an item and
                    // list order follows the enum's numeric values.
                    for (GeneralFilterDataTypeEnum a = GeneralFilterDataTypeEnum.Min; a <= GeneralFilterDataTypeEnum.Boolean; a++)
                    {
                        all.Add(new FilterDataTypeItem(a));
                    }
                }
                return all;
            }
        }

        /// <summary>
        /// Returns the cached instance for the data type, or null for a value outside Min through
        /// Boolean.
        /// </summary>
        public static FilterDataTypeItem Get(GeneralFilterDataTypeEnum generalFilterDataTypeEnum)
        {
            foreach (FilterDataTypeItem a in All)
            {
                if (a.DataType == generalFilterDataTypeEnum)
                {
                    return a;
                }
            }
            return null;
        }

        /// <summary>
        /// Only exact types match: float and double share Double, and int and long share Integer.
        /// Types such as decimal, short or int?, and a null argument, all fall through to the Min
        /// item.
        /// </summary>
        public static FilterDataTypeItem Get(Type type)
        {
            if (type == typeof(string))
            {
                return Get(GeneralFilterDataTypeEnum.String);
            }
            else if (type == typeof(float) || type == typeof(double))
            {
                return Get(GeneralFilterDataTypeEnum.Double);
            }
            else if (type == typeof(Boolean))
            {
                return Get(GeneralFilterDataTypeEnum.Boolean);
            }
            else if (type == typeof(DateTime))
            {
                return Get(GeneralFilterDataTypeEnum.Date);
            }
            else if (type == typeof(int) || type == typeof(long))
            {
                return Get(GeneralFilterDataTypeEnum.Integer);
            }
            return Get(GeneralFilterDataTypeEnum.Min);
        }
    }
}
