/*
 * Reads and writes settings of a Revit DimensionType through its element parameters, each located
 * by a fixed BuiltInParameter value cast from an integer. Every setting follows one pattern. A
 * private lookup returns the Parameter or null, and a Has method reports whether the type carries
 * it. A getter converts the stored value or falls back to a default when the parameter is absent.
 * A setter, where there is one, asserts that the parameter exists and hands the write to
 * TransactionHelper.Do. No state is kept between calls, and each call looks the parameter up
 * again; lengths are exchanged in millimetres through FeetToMm and MmToFeet.
 */
using Autodesk.Revit.DB;
using Callout.BL;
using System;
using System.Linq;
using System.Windows;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.MiriNor.EL.Revit.BL.Shared;
using Debug = Guard;

namespace DimensionStyles
{
    /// <summary>
    /// Setters assert that the parameter exists rather than skipping a missing one, so callers
    /// should test the matching Has method first.
    /// </summary>
    public static class DimensionTypeExtensions
    {
        #region Linear, Radial, Aligned - Suffix

        private static Parameter GetSuffixParameter(this DimensionType dt)
        {
            // Callers treat a null result as meaning the type does not carry this parameter; every
            // Has method in this class relies on that.
            return dt.GetParameter((BuiltInParameter)(-1006467));
        }

        public static bool HasSuffixParameter(this DimensionType dt)
        {
            return dt.GetSuffixParameter() != null;
        }

        public static DimensionStringType GetSuffixType(this DimensionType dt)
        {
            // Undefined doubles as the result for a missing parameter, which is why SetSuffixType
            // rejects it as input.
            DimensionStringType retVal = DimensionStringType.Undefined;
            var suffixParam = dt.GetSuffixParameter();
            if (suffixParam != null)
            {
                Debug.True(suffixParam.StorageType == StorageType.Integer);
                // Casting an int to an enum never throws in C#, so a stored value that names no
                // member comes back as an unnamed enum value rather than as an error.
                retVal = (DimensionStringType)suffixParam.AsInteger();
            }
            return retVal;
        }

        public static void SetSuffixType(this DimensionType dt,
            DimensionStringType type,
            NewTransaction? newTransaction = null)
        {
            // IsDefined catches integers that were cast into the enum but name no member;
            // Undefined is checked separately because it is the getter's marker for a missing
            // parameter.
            Debug.True(Enum.IsDefined(typeof(DimensionStringType), type));
            Debug.False(type == DimensionStringType.Undefined);

            var suffixParam = dt.GetSuffixParameter();

            // The check runs before the write is handed to TransactionHelper.Do, so a type without
            // the parameter is caught here and not inside the delegate.
            Debug.NotNull(suffixParam, -197880);

            // The optional NewTransaction is passed through so TransactionHelper decides how the
            // write is wrapped; Revit accepts parameter changes only inside an open transaction.
            TransactionHelper.Do(dt.Document, newTransaction, () => suffixParam.Set((int)type));
        }
        #endregion

        #region Linear, Radial, Aligned - Above

        private static Parameter GetAboveParameter(this DimensionType dt)
        {
            return dt.GetParameter((BuiltInParameter)(-1006323));
        }

        public static bool HasAboveParameter(this DimensionType dt)
        {
            return dt.GetAboveParameter() != null;
        }

        public static ElementId GetAboveId(this DimensionType dt)
        {
            // InvalidElementId is returned for a missing parameter, so HasAboveParameter is the
            // way to tell absence apart from a stored id.
            ElementId retVal = ElementId.InvalidElementId;
            var aboveParam = dt.GetAboveParameter();
            if (aboveParam != null)
            {
                Debug.True(aboveParam.StorageType == StorageType.ElementId);
                retVal = aboveParam.AsElementId();
            }
            return retVal;
        }

        public static void SetAboveId(this DimensionType dt, ElementId value, 
            NewTransaction? newTransaction = null)
        {
            var param = dt.GetAboveParameter();

            Debug.NotNull(param, -197880);
            // Unlike SetSuffixType, this setter also asserts the storage type before writing, so
            // the ElementId overload of Set is only reached for an ElementId parameter.
            Debug.True(param.StorageType == StorageType.ElementId);

            TransactionHelper.Do(dt.Document, newTransaction, () => param.Set(value));
        }
        #endregion

        #region Linear, Radial, Aligned - Witness Line Control

        private static Parameter GetWitnessLineControlParameter(this DimensionType dt)
        {
            return dt.GetParameter((BuiltInParameter)(-1006432));
        }

        public static bool HasWitnessLineControl(this DimensionType dt)
        {
            return dt.GetWitnessLineControlParameter() != null;
        }

        public static WitnessLineControlType GetWitnessLineControl(this DimensionType dt)
        {
            // As with the suffix, Undefined stands for a missing parameter and is refused by
            // SetWitnessLineControl.
            WitnessLineControlType retVal = WitnessLineControlType.Undefined;
            var witnessLineParam = dt.GetWitnessLineControlParameter();
            if (witnessLineParam != null)
            {
                Debug.True(witnessLineParam.StorageType == StorageType.Integer);
                retVal = (WitnessLineControlType)witnessLineParam.AsInteger();
            }
            return retVal;
        }

        public static void SetWitnessLineControl(this DimensionType dt,
            WitnessLineControlType type,
            NewTransaction? newTransaction = null)
        {
            // Same input checks as SetSuffixType, with a storage type assert added before the
            // write.
            Debug.True(Enum.IsDefined(typeof(WitnessLineControlType), type));
            Debug.False(type == WitnessLineControlType.Undefined);

            var param = dt.GetWitnessLineControlParameter();

            Debug.NotNull(param, -197880);
            Debug.True(param.StorageType == StorageType.Integer);

            TransactionHelper.Do(dt.Document, newTransaction, () => param.Set((int)type));
        }
        #endregion

        #region Linear, Radial, Aligned - Left, Right Align

        private static Parameter GetAlignmentParameter(this DimensionType dt)
        {
            // Unlike the other lookups, this one scans every parameter of the type and takes the
            // first whose GetBuiltInParameter matches. It returns null when none matches, and the
            // scan takes time in proportion to the number of parameters.
            return dt.Parameters.Cast<Parameter>().FirstOrDefault(item => item.GetBuiltInParameter() == (BuiltInParameter)(-1006468));
        }

        public static bool HasAlignment(this DimensionType dt)
        {
            return dt.GetAlignmentParameter() != null;
        }

        public static int GetAlignment(this DimensionType dt)
        {
            // A missing parameter yields 0, which cannot be told apart from a stored 0 without
            // HasAlignment; this setting has no setter.
            int i = 0;
            var param = dt.GetAlignmentParameter();
            if (param != null)
            {
                Debug.True(param.StorageType == StorageType.Integer);
                i = param.AsInteger();
            }
            return i;
        }
        #endregion

        #region Linear, Radial, Aligned - Above Text - Prefix + Value + Suffix to this Text

        private static Parameter GetAboveTextParameter(this DimensionType dt)
        {
            // The text settings from here on use Revit's get_Parameter directly instead of the
            // GetParameter helper used above.
            return dt.get_Parameter((BuiltInParameter)(-1006300));
        }

        public static bool HasAboveText(this DimensionType dt)
        {
            return dt.GetAboveTextParameter() != null;
        }

        public static string GetAboveText(this DimensionType dt)
        {
            // null signals that the parameter is missing.
            string retVal = null;
            var  param = dt.GetAboveTextParameter();
            if (param != null)
            {
                retVal = param.AsString();
            }
            return retVal;
        }

        public static void SetAboveText(this DimensionType dt,
        string type,
        NewTransaction? newTransaction = null)
        {
            var param = dt.GetAboveTextParameter();

            Debug.NotNull(param, -197902);

            // The argument named type carries the text itself and is written unchanged.
            TransactionHelper.Do(dt.Document, newTransaction, () => param.Set(type));
        }
        #endregion

        #region Linear, Radial, Aligned - Below Text

        private static Parameter GetBelowTextParameter(this DimensionType dt)
        {
            return dt.get_Parameter((BuiltInParameter)(-1006304));
        }

        public static bool HasBelowText(this DimensionType dt)
        {
            return dt.GetBelowTextParameter() != null;
        }

        public static Autodesk.Revit.DB.Color GetBelowTextColor(this DimensionType dt)
        {
            Autodesk.Revit.DB.Color color = null;
            var param = dt.GetBelowTextParameter();
            if (param != null)
            {
                // The integer holds red in the low byte, green in the next and blue in the third.
                // For example, 0x00FF8000 gives red 0, green 128 and blue 255. Each value is
                // masked and shifted into 0..255, so Convert.ToByte cannot overflow.
                var rgbValue = param.AsInteger();
                color = new Autodesk.Revit.DB.Color(Convert.ToByte(rgbValue & 0x0000FF),
                                                  Convert.ToByte((rgbValue & 0x00FF00) >> 8),
                                                  Convert.ToByte((rgbValue & 0xFF0000) >> 16));
            }
            else
            {
                // A missing parameter yields black, so this method never returns null.
                color = new Autodesk.Revit.DB.Color(0, 0, 0);
            }
            return color;
        }

        public static void SetBelowTextColor(this DimensionType dt,
        Autodesk.Revit.DB.Color value,
        NewTransaction? newTransaction = null)
        {
            var param = dt.GetBelowTextParameter();

            Debug.NotNull(param, -197932);

            TransactionHelper.Do(dt.Document, newTransaction, () => param.Set(value.AsInt()));
        }
        #endregion

        #region Linear, Radial, Aligned - Above Text Gap

        private static Parameter GetAboveTextGapParameter(this DimensionType dt)
        {
            return dt.get_Parameter((BuiltInParameter)(-1006301));
        }

        public static bool HasAboveTextGap(this DimensionType dt)
        {
            return dt.GetAboveTextGapParameter() != null;
        }

        public static double GetAboveTextGap(this DimensionType dt)
        {
            // -1.0 marks a missing parameter, kept apart from a real gap of 0.
            double retVal = -1.0;
            Parameter  param = dt.GetAboveTextGapParameter();
            if (param != null)
            {
                // AsDouble gives the length in Revit's internal feet; FeetToMm hands callers
                // millimetres, matching SetAboveTextGap, which converts back with MmToFeet.
                retVal = param.AsDouble().FeetToMm();
            }
            return retVal;
        }

        public static void SetAboveTextGap(this DimensionType dt,
        double value,
        NewTransaction? newTransaction = null)
        {
            var param = dt.GetAboveTextGapParameter();

            Debug.NotNull(param, -197964);

            TransactionHelper.Do(dt.Document, newTransaction, () => param.Set(value.MmToFeet()));
        }
        #endregion

        #region Linear, Radial, Aligned - Rotate dimension text
        private static Parameter GetRotateTextParameter(this DimensionType dt)
        {
            return dt.get_Parameter((BuiltInParameter)(-1006311));
        }

        public static bool HasRotateText(this DimensionType dt)
        {
            return dt.GetRotateTextParameter() != null;
        }

        public static bool GetRotateText(this DimensionType dt)
        {
            bool retVal = false;
            Parameter  param = dt.GetRotateTextParameter();
            if (param != null)
            {
                // Convert.ToBoolean maps any non-zero stored integer to true and 0 to false; an
                // absent parameter also reads as false.
                retVal = Convert.ToBoolean(param.AsInteger());
            }
            return retVal;
        }

        public static void SetRotateText(this DimensionType dt,
        bool value,
        NewTransaction? newTransaction = null)
        {
            var param = dt.GetRotateTextParameter();

            Debug.NotNull(param, -198002);

            // Convert.ToInt16 turns true into 1 and false into 0, and the short widens to int for
            // Parameter.Set.
            TransactionHelper.Do(dt.Document, newTransaction, () => param.Set(Convert.ToInt16(value)));
        }
        #endregion

        #region Linear, Radial, Aligned - Rotate aligned dimension text
        private static Parameter GetRotateAlignedTextParameter(this DimensionType dt)
        {
            return dt.get_Parameter((BuiltInParameter)(-1006312));
        }

        public static bool HasRotateAlignedText(this DimensionType dt)
        {
            return dt.GetRotateAlignedTextParameter() != null;
        }

        public static bool GetRotateAlignedText(this DimensionType dt)
        {
            bool retVal = false;
            Parameter  param = dt.GetRotateAlignedTextParameter();
            if (param != null)
            {
                // Uses the same non-zero-is-true reading as GetRotateText.
                retVal = Convert.ToBoolean(param.AsInteger());
            }
            return retVal;
        }

        public static void SetRotateAlignedText(this DimensionType dt,
        bool value,
        NewTransaction? newTransaction = null)
        {
            var param = dt.GetRotateAlignedTextParameter();

            Debug.NotNull(param, -198032);

            TransactionHelper.Do(dt.Document, newTransaction, () => param.Set(Convert.ToInt16(value)));
        }
        #endregion

        #region Linear, Radial, Aligned - Text box shape
        private static Parameter GetTextBoxShapeParameter(this DimensionType dt)
        {
            return dt.get_Parameter((BuiltInParameter)(-1006313));
        }

        public static bool HasTextBoxShape(this DimensionType dt)
        {
            return dt.GetTextBoxShapeParameter() != null;
        }

        public static bool GetTextBoxShape(this DimensionType dt)
        {
            bool retVal = false;
            Parameter  param = dt.GetTextBoxShapeParameter();
            if (param != null)
            {
                // This setting is an integer flag like the rotate settings, so any non-zero stored
                // value reads as true.
                retVal = Convert.ToBoolean(param.AsInteger());
            }
            return retVal;
        }

        public static void SetTextBoxShape(this DimensionType dt,
        bool value,
        NewTransaction? newTransaction = null)
        {
            var param = dt.GetTextBoxShapeParameter();

            Debug.NotNull(param, -198066);

            // Writes 1 or 0, the same encoding the getter reads back.
            TransactionHelper.Do(dt.Document, newTransaction, () => param.Set(Convert.ToInt16(value)));
        }
        #endregion

        #region Linear, Radial, Aligned - Text Background
        private static Parameter GetTextBackgroundParameter(this DimensionType dt)
        {
            return dt.get_Parameter((BuiltInParameter)(-1006429));
        }

        public static bool HasTextBackground(this DimensionType dt)
        {
            return dt.GetTextBackgroundParameter() != null;
        }

        public static TextBackground GetTextBackground(this DimensionType dt)
        {
            TextBackground retVal = TextBackground.Undefined;
            var maskOutBackgroundParam = dt.GetTextBackgroundParameter();
            if (maskOutBackgroundParam != null)
            {
                // Unlike the suffix and witness line getters, there is no storage type assert
                // here, and the stored integer is cast to TextBackground without a range check.
                retVal = (TextBackground)maskOutBackgroundParam.AsInteger();
            }
            return retVal;
        }

        public static void SetTextBackground(this DimensionType dt,
            TextBackground value,
            NewTransaction? newTransaction = null)
        {

            // Same checks as the other enum setters: the value must name a member and must not be
            // the Undefined marker.
            Debug.True(Enum.IsDefined(typeof(TextBackground), value));
            Debug.False(value == TextBackground.Undefined);

            var param = dt.GetTextBackgroundParameter();
            
            Debug.NotNull(param, -198106);

            TransactionHelper.Do(dt.Document, newTransaction, () => param.Set((int)value));
        }
        #endregion

        #region Linear, Radial, Aligned - Background gap
        private static Parameter GetBackgroundGapParameter(this DimensionType dt)
        {
            return dt.get_Parameter((BuiltInParameter)(-1006433));
        }

        public static bool HasBackgroundGap(this DimensionType dt)
        {
            return dt.GetBackgroundGapParameter() != null;
        }

        public static double GetBackgroundGap(this DimensionType dt)
        {
            // A missing parameter gives 0, unlike GetAboveTextGap's -1.0, so a zero gap and an
            // absent parameter look the same; HasBackgroundGap separates them.
            double retVal = 0;

            var param = dt.GetBackgroundGapParameter();
            if (param != null)
            {
                retVal = param.AsDouble().FeetToMm();
            }
            return retVal;
        }

        public static void SetBackgroundGap(this DimensionType dt,
            double value,
            NewTransaction? newTransaction = null)
        {
            var param = dt.GetBackgroundGapParameter();

            Debug.NotNull(param, -198148);

            // value is taken in millimetres and stored in feet through MmToFeet, the inverse of
            // the conversion in GetBackgroundGap.
            TransactionHelper.Do(dt.Document, newTransaction, () => param.Set(value.MmToFeet()));
        }
        #endregion
    }
}
