/*
 * Extension methods that read and write the parameters of Revit family types (FamilySymbol) that
 * mark and describe this program's products. Every getter first resolves its parameter and then
 * reads it, returning null, 0, None or InvalidElementId when the parameter is missing. Every
 * setter resolves the parameter inside a TransactionHelper.Do callback, which receives the
 * symbol's document and the caller's NewTransaction choice, because Revit only allows model
 * changes inside a transaction. No state is kept between calls, so the methods can be called in
 * any order.
 */
using System;
using Autodesk.Revit.DB;
using Melvemex.MiriNor.EL.Revit.BL.LightSystem;
using Melvemex.MiriNor.EL.Revit.BL.Shared;
using Melvemex.MiriNor.Shared.Revit.BL.Platform;
using Melvemex.MiriNor.Shared.Revit.BL.Shared;
using Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem;
using CategoryExtensions = Melvemex.MiriNor.Shared.Revit.BL.General.CategoryExtensions;
using FamilySymbolExtensions = Melvemex.MiriNor.Shared.Revit.BL.General.FamilySymbolExtensions;
using Math = Melvemex.MiriNor.Shared.Revit.BL.Platform.Math;
using NewTransaction = Melvemex.MiriNor.Shared.Revit.BL.General.NewTransaction;
using TransactionHelper = Melvemex.MiriNor.Shared.Revit.BL.General.TransactionHelper;

namespace Melvemex.MiriNor.EL.Revit.BL.Bureau
{
    public static class FamilySymbolBureauExtensions 
    {
        /// <summary>
        /// Both conditions are needed. The application id must match the product id, and the family
        /// must be neither a line-based light fixture nor in the generic annotation category. A
        /// matching id on a line-based family therefore still gives false.
        /// </summary>
        public static bool IsBureauProduct(this FamilySymbol source)
        {
            var hasApplicationId = BureauFamilySymbolApplicationIDList.BureauFamilySymbolApplicationID.Equals(FamilySymbolExtensions.GetAppId(source));
            var isLineBased = LineBasedLightFixtureFinder.IsLineBasedLightFixture(source.Family) || CategoryExtensions.Is(source.Category, BuiltInCategory.OST_GenericAnnotation);

            return hasApplicationId && !isLineBased;
        }

        /// <summary>
        /// Only the application id is compared here, against the separate id for the empty product.
        /// Unlike IsBureauProduct, line-based families and the annotation category are not
        /// excluded.
        /// </summary>
        public static bool IsEmptyBureauProduct(this FamilySymbol source)
        {
            return BureauFamilySymbolApplicationIDList.BureauEmptyFamilySymbolApplicationID.Equals(FamilySymbolExtensions.GetAppId(source));
        }

        /// <summary>
        /// This public entry point delegates to the private GetParameter, so the SYMBOLID name
        /// lookup is defined in one place.
        /// </summary>
        public static Parameter GetSymbolIdParameter(this FamilySymbol source)
        {
            return GetParameter(source);
        }

        public static bool IsSymbolIdParameterAvailable(this FamilySymbol source)
        {
            return source.GetSymbolIdParameter() != null;
        }

        /// <summary>
        /// Returns null when the parameter is missing and logs that case. An empty or null value is
        /// returned as read, but an error is logged first. Callers that need a usable id should use
        /// HasValidSymbolId rather than testing this result for null.
        /// </summary>
        public static string GetSymbolId(this FamilySymbol source)
        {
            string symbolId = null;

            Parameter symbolIdParameter = source.GetSymbolIdParameter();
            if (symbolIdParameter != null)
            {
                symbolId = symbolIdParameter.AsString();
                if (string.IsNullOrEmpty(symbolId))
                {
                    Melvemex.MiriNor.Shared.Revit.BL.Platform.Logger.write_error("FamilySymbol:" + source.Family.Name + " has invalid SymbolId.");
                }
            }

            else
            {
                Melvemex.MiriNor.Shared.Revit.BL.Platform.Logger.write_error("FamilySymbol:" + source.Family.Name + " has no SymbolId Parameter.");
            }

            return symbolId;
        }

        public static void SetSymbolId(this FamilySymbol source, string value, NewTransaction newTransaction)
        {
            // The parameter is resolved inside the transaction callback, so the lookup and the
            // write happen under the same transaction handling.
            TransactionHelper.Do(source.Document, newTransaction, () =>
            {
                Parameter parameter = source.GetSymbolIdParameter();
                // A missing parameter is logged before the null check runs, so the log names the
                // family even when the check stops the write.
                if (parameter == null)
                {
                    Melvemex.MiriNor.Shared.Revit.BL.Platform.Logger.write_error("FamilySymbol:" + source.Family.Name + " has invalid SymbolId.");
                }

                parameter.CheckNull("parameter");
                parameter.Set(value);
            });
        }

        
        /// <summary>
        /// An id counts as valid only when the parameter exists and its value is non-empty and not
        /// the exact text produced by nameof(SupportedCategoryConstants.InvalidSymbolIdEntry). For
        /// example, "InvalidSymbolIdEntry" gives false, an empty string gives false, and any other
        /// non-empty text gives true.
        /// </summary>
        public static bool HasValidSymbolId(this FamilySymbol source)
        {
            bool isvalidSymbolId = false;

            var symbolIdParameter = source.GetSymbolIdParameter();
            if (symbolIdParameter != null)
            {
                var symbolId = symbolIdParameter.AsString();
                // The comparison is ordinal and case-sensitive, so "invalidsymbolidentry" in lower
                // case is treated as a valid id.
                isvalidSymbolId = !string.IsNullOrEmpty(symbolId) &&
                                  !string.Equals(symbolId, nameof(SupportedCategoryConstants.InvalidSymbolIdEntry), StringComparison.Ordinal);
            }

            return isvalidSymbolId;
        }

        private static Parameter GetParameter(this FamilySymbol source)
        {
            // LookupParameter matches by parameter name and returns the first match, so the
            // SYMBOLID name must be unique among the symbol's parameters.
            return source.LookupParameter(SharedParameterList.SYMBOLID);
        }

        #region Illuminance

        public static Parameter GetIlluminanceParameter(this FamilySymbol source)
        {
            // Unlike the name-based lookups, illuminance is fetched through the BuiltInParameter
            // held by the ILLUMINANCE entry.
            return source.get_Parameter(SharedParameterList.ILLUMINANCE.BuiltInParameter);
        }

        public static bool IsIlluminanceParameterAvailable(this FamilySymbol source)
        {
            return source.GetIlluminanceParameter() != null;
        }

        /// <summary>
        /// Returns 0 when the parameter is missing, which callers cannot tell apart from a stored
        /// zero. The raw value is passed through Math.FeetToMM before it is returned.
        /// </summary>
        public static double GetIlluminance(this FamilySymbol source)
        {
            double illuminance = 0;
            var illuminanceParameter = source.GetIlluminanceParameter();
            if (illuminanceParameter != null)
            {
                illuminance = Math.FeetToMM(illuminanceParameter.AsDouble());
            }
            return illuminance;
        }

        /// <summary>
        /// The value passed in is run through Math.MMToFeet before it is stored, which mirrors the
        /// conversion in GetIlluminance. If the parameter is missing, nothing is written and no
        /// error is logged.
        /// </summary>
        public static void SetIlluminance(this FamilySymbol source, double value, NewTransaction newTransaction)
        {
            TransactionHelper.Do(source.Document, newTransaction, () =>
            {
                Parameter parameter = source.GetIlluminanceParameter();
                if (parameter != null)
                {
                    parameter.Set(Math.MMToFeet(value));
                }
            });
        }

        #endregion

        #region Height

        public static Parameter GetHeightParameter(this FamilySymbol source)
        {
            // The parameter name comes from the shared BureauFamilySymbolParameterNamesList
            // instance, so a change to that name moves this lookup with it.
            return source.LookupParameter(BureauFamilySymbolParameterNamesList.Instance.Height);
        }

        /// <summary>
        /// Unlike GetIlluminance, the height is returned as the raw AsDouble value with no unit
        /// conversion. It is 0 when the parameter is missing.
        /// </summary>
        public static double GetHeight(this FamilySymbol source)
        {
            double height = 0;
            var heightParameter = source.GetHeightParameter();
            if (heightParameter != null)
            {
                height = heightParameter.AsDouble();
            }
            return height;
        }

        #endregion

        #region FixtureWidth

        public static Parameter GetFixtureWidthParameter(this FamilySymbol source)
        {
            return source.LookupParameter(BureauFamilySymbolParameterNamesList.Instance.FixtureWidth);
        }

        /// <summary>
        /// As with GetHeight, the value is the unconverted AsDouble result, and 0 means either a
        /// missing parameter or a stored zero.
        /// </summary>
        public static double GetFixtureWidth(this FamilySymbol source)
        {
            double fixtureWidth = 0;
            var fixtureWidthParameter = source.GetFixtureWidthParameter();
            if (fixtureWidthParameter != null)
            {
                fixtureWidth = fixtureWidthParameter.AsDouble();
            }
            return fixtureWidth;
        }

        #endregion

        #region SymbolCode

        public static Parameter GetTypeMarkParameter(this FamilySymbol source)
        {
            // The built-in type mark parameter is used here, so this works on any family type
            // without needing a shared parameter.
            return source.get_Parameter(BuiltInParameter.ALL_MODEL_TYPE_MARK);
        }

        public static bool IsTypeMarkParameterAvailable(this FamilySymbol source)
        {
            return source.GetTypeMarkParameter() != null;
        }

        /// <summary>
        /// Returns null both when the parameter is missing and when AsString yields null.
        /// </summary>
        public static string GetTypeMark(this FamilySymbol source)
        {
            string symbolCode = null;
            var symbolCodeParameter = source.GetTypeMarkParameter();
            if (symbolCodeParameter != null)
            {
                symbolCode = symbolCodeParameter.AsString();
            }
            return symbolCode;
        }

        public static void SetTypeMark(this FamilySymbol source, string value, NewTransaction newTransaction)
        {
            TransactionHelper.Do(source.Document, newTransaction, () =>
            {
                var familyTypeMarkParameter = source.GetTypeMarkParameter();
                familyTypeMarkParameter.CheckNull("familyTypeMarkParameter");
                // The write is skipped when the current value already equals the new one. For
                // example, setting "A1" over "A1" leaves the parameter untouched, and null over
                // null also counts as equal.
                if (!string.Equals(familyTypeMarkParameter.AsString(), value))
                {
                    familyTypeMarkParameter.Set(value);
                }
            });
        }

        #endregion

        #region FamilyType

        public static Parameter GetFamilyTypeParameter(this FamilySymbol source)
        {
            // The parameter name depends on the symbol's category, so the same method finds a
            // different parameter for each category that FamilyTypeParameterNamesList maps.
            return source.LookupParameter(FamilyTypeParameterNamesList.Instance.GetParameterName(source.Category));
        }

        public static bool IsFamilyTypeParameterAvailable(this FamilySymbol source)
        {
            return source.GetFamilyTypeParameter() != null;
        }

        /// <summary>
        /// Returns InvalidElementId when the parameter is missing or does not store an ElementId.
        /// AsElementId is therefore only called on a parameter of the matching storage type.
        /// </summary>
        public static ElementId GetFamilyTypeId(this FamilySymbol source)
        {
            ElementId familyTypeId = ElementId.InvalidElementId;
            var familyTypeParameter = source.GetFamilyTypeParameter();
            if (familyTypeParameter != null && familyTypeParameter.StorageType == StorageType.ElementId)
            {
                familyTypeId = familyTypeParameter.AsElementId();
            }
            return familyTypeId;
        }

        #endregion

        #region LightFixtureCode

        public static Parameter GetLightFixtureCodeParameter(this FamilySymbol source)
        {
            return source.LookupParameter(SharedParameterList.LIGHTFIXTURECODE);
        }

        public static bool IsLightFixtureCodeParameterAvailable(this FamilySymbol source)
        {
            return source.GetLightFixtureCodeParameter() != null;
        }

        /// <summary>
        /// A missing parameter and an unset value both come back as null.
        /// </summary>
        public static string GetLightFixtureCode(this FamilySymbol source)
        {
            string lightFixtureCode = null;
            var symbolCodeParameter = source.GetLightFixtureCodeParameter();
            if (symbolCodeParameter != null)
            {
                lightFixtureCode = symbolCodeParameter.AsString();
            }
            return lightFixtureCode;
        }

        /// <summary>
        /// This writes unconditionally, unlike SetTypeMark, so setting an equal value still changes
        /// the parameter.
        /// </summary>
        public static void SetLightFixtureCode(this FamilySymbol source, string value, NewTransaction newTransaction)
        {
            TransactionHelper.Do(source.Document, newTransaction, () =>
            {
                var familyLightFixtureCodeParameter = source.GetLightFixtureCodeParameter();
                familyLightFixtureCodeParameter.CheckNull("familyLightFixtureCodeParameter");
                familyLightFixtureCodeParameter.Set(value);
            });
        }

        #endregion

        #region ArticleCode

        public static Parameter GetArticleCodeParameter(this FamilySymbol source)
        {
            return source.LookupParameter(SharedParameterList.ARTICLECODE);
        }

        public static bool IsArticleCodeParameterAvailable(this FamilySymbol source)
        {
            return source.GetArticleCodeParameter() != null;
        }

        /// <summary>
        /// A missing parameter and an unset value both come back as null.
        /// </summary>
        public static string GetArticleCode(this FamilySymbol source)
        {
            string articleCode = null;
            var symbolCodeParameter = source.GetArticleCodeParameter();
            if (symbolCodeParameter != null)
            {
                articleCode = symbolCodeParameter.AsString();
            }
            return articleCode;
        }

        /// <summary>
        /// The write is unconditional; the null check on the resolved parameter runs before Set.
        /// </summary>
        public static void SetArticleCode(this FamilySymbol source, string value, NewTransaction newTransaction)
        {
            TransactionHelper.Do(source.Document, newTransaction, () =>
            {
                var familyArticleCodeParameter = source.GetArticleCodeParameter();
                familyArticleCodeParameter.CheckNull("familyArticleCodeParameter");
                familyArticleCodeParameter.Set(value);
            });
        }

        #endregion

        #region Nested_Family_Type

        public static Parameter GetNestedFamilyTypeParameter(this FamilySymbol source)
        {
            return source.LookupParameter(SharedParameterList.Nested_Family_Type);
        }

        public static bool IsNestedFamilyTypeParameterAvailable(this FamilySymbol source)
        {
            return source.GetNestedFamilyTypeParameter() != null;
        }

        /// <summary>
        /// None is returned only when the parameter is missing. The stored integer is cast straight
        /// to the enum, so a number with no named member still comes back as that number.
        /// </summary>
        public static NestedFamilyTypeParameterValue GetNestedFamilyType(this FamilySymbol source)
        {
            var returnValue = NestedFamilyTypeParameterValue.None;

            var curParam = source.GetNestedFamilyTypeParameter();
            if (curParam != null)
            {
                returnValue = (NestedFamilyTypeParameterValue) curParam.AsInteger();
            }

            return returnValue;
        }

        public static void SetNestedFamilyType(this FamilySymbol source, NestedFamilyTypeParameterValue value, NewTransaction newTransaction)
        {
            TransactionHelper.Do(source.Document, newTransaction, () =>
            {
                var familyNestedFamilyTypeParameter = source.GetNestedFamilyTypeParameter();
                familyNestedFamilyTypeParameter.CheckNull("familyNestedFamilyTypeParameter");
                // The enum is stored as its underlying integer, which is the form
                // GetNestedFamilyType casts back from.
                familyNestedFamilyTypeParameter.Set((int)value);
            });
        }

        #endregion

        #region ShowRectangularBox

        public static Parameter GetShowRectangularBoxParameter(this FamilySymbol source)
        {
            return source.LookupParameter(SharedParameterList.ShowRectangularBox);
        }

        public static bool IsShowRectangularBoxParameterAvailable(this FamilySymbol source)
        {
            return source.GetShowRectangularBoxParameter() != null;
        }

        /// <summary>
        /// The nullable result separates a missing parameter (null) from a stored false. The
        /// integer becomes false only for 0, so a stored 2 reads as true.
        /// </summary>
        public static bool? GetShowRectangularBox(this FamilySymbol source)
        {
            bool? returnValue = null;

            var curParam = source.GetShowRectangularBoxParameter();
            if (curParam != null)
            {
                // The storage-type check runs before AsInteger because the value is read as an
                // integer flag.
                Check.True(StorageType.Integer == curParam.StorageType);
                returnValue = Convert.ToBoolean(curParam.AsInteger());
            }

            return returnValue;
        }

        public static void SetShowRectangularBox(this FamilySymbol source, bool value, NewTransaction newTransaction)
        {
            TransactionHelper.Do(source.Document, newTransaction, () =>
            {
                var param = source.GetShowRectangularBoxParameter();
                param.CheckNull("param");
                // Convert.ToInt32 stores true as 1 and false as 0, which GetShowRectangularBox
                // reads back.
                param.Set(Convert.ToInt32(value));
            });
        }

        /// <summary>
        /// Revit requires a family symbol to be active before instances of it are placed. A
        /// transaction is requested only when the symbol is inactive, so an already active symbol
        /// causes no model change.
        /// </summary>
        public static void ActivateIfNotActive(this FamilySymbol source, NewTransaction newTransaction)
        {
            source.CheckNull("source");

            if (!source.IsActive)
            {
                TransactionHelper.Do(source.Document, newTransaction, () =>
                {
                    source.Activate();
                });
            }
        }

        #endregion
    }
}
