using System;
using System.Text;
using Autodesk.Revit.DB;
using Brimeto.MEP.Adwienus.ApplicationLayer.Adapters;
using Brimeto.MEP.Adwienus.ApplicationLayer.Common;

namespace Brimeto.MEP.Revit.APIPlatform.Revit2020
{
    /// <summary>
    /// Maps adapted enums to the Revit enums of this release by numeric value, so each adapted
    /// member must share its integer with the Revit member it stands for.
    /// </summary>
    internal static class ForgeTypeIdToEnumConverter
    {
#region use in engine

        /// <summary>
        /// Convert AdaptedDisplayUnitType Into Autodesk.Revit.DB.DisplayUnitType.
        /// </summary>
        /// <param name="adUnitType">AdaptedDisplayUnitType instance.</param>
        /// <returns>Autodesk.Revit.DB.DisplayUnitType instance. If conversion failed, returns an invalid value.</returns>
        public static DisplayUnitType Convert(AdaptedDisplayUnitType adUnitType)
        {
            // Enum.IsDefined guards the cast, because a raw int cast would accept any number,
            // including ones this release does not define.
            if (Enum.IsDefined(typeof(DisplayUnitType), (int) adUnitType))
                return (DisplayUnitType) adUnitType;

            return DisplayUnitType.DUT_UNDEFINED;
        }

        /// <summary>
        /// Convert Autodesk.Revit.DB.DisplayUnitType instance to AdaptedUnitType instance
        /// </summary>
        /// <param name="unitType"></param>
        /// <returns></returns>
        public static AdaptedDisplayUnitType Convert(DisplayUnitType unitType)
        {
            // Relies on an implicit conversion from DisplayUnitType into AdaptedDisplayUnitType;
            // no range check is made in this direction.
            return (AdaptedDisplayUnitType)unitType;
        }

        /// <summary>
        /// Convert AdaptedUnitType Into Autodesk.Revit.DB.UnitType.
        /// </summary>
        /// <param name="adUnitType">AdaptedUnitType instance.</param>
        /// <returns>Autodesk.Revit.DB.UnitType instance. If conversion failed, returns an invalid value.</returns>

        public static UnitType Convert(AdaptedUnitType adUnitType)
        {

            // Unknown values fall back to UT_Undefined instead of throwing.
            if (Enum.IsDefined(typeof(UnitType), (int) adUnitType))
                return (UnitType) adUnitType;

            return UnitType.UT_Undefined;
        }

        /// <summary>
        /// Convert Autodesk.Revit.DB.UnitType instance to AdaptedUnitType instance
        /// </summary>
        /// <param name="unitType"></param>
        /// <returns></returns>
        public static AdaptedUnitType Convert(UnitType unitType)
        {
            // Uses the implicit conversion into AdaptedUnitType without a range check.
            return (AdaptedUnitType)unitType;
        }

        /// <summary>
        /// Convert Autodesk.Revit.DB.UnitSymbolType instance to AdaptedUnitSymbolType instance
        /// </summary>
        /// <param name="symbolType"></param>
        /// <returns></returns>
        public static AdaptedUnitSymbolType Convert(UnitSymbolType symbolType)
        {
            return (AdaptedUnitSymbolType)symbolType;
        }

        /// <summary>
        /// Convert AdaptedUnitSymbolType Into Autodesk.Revit.DB.UnitSymbol. 
        /// </summary>
        /// <param name="adaptedUnitSymbolType"></param>
        /// <returns></returns>
        public static UnitSymbolType Convert(AdaptedUnitSymbolType adaptedUnitSymbolType)
        {
            // Values UnitSymbolType does not define become UST_NONE, so an unknown symbol ends up
            // as no symbol.
            if (Enum.IsDefined(typeof(UnitSymbolType), (int) adaptedUnitSymbolType))
                return (UnitSymbolType) adaptedUnitSymbolType;

            return UnitSymbolType.UST_NONE;
        }
        
        /// <summary>
        /// Convert Autodesk.Revit.DB.UnitGroup instance to AdaptedUnitGroup instance
        /// </summary>
        /// <param name="unitGroup"></param>
        /// <returns></returns>
        public static AdaptedUnitGroup Convert(UnitGroup unitGroup)
        {
            return (AdaptedUnitGroup)unitGroup;
        }

        /// <summary>
        /// Convert AdaptedUnitGroup Into Autodesk.Revit.DB.UnitGroup.
        /// </summary>
        /// <param name="adUnitGroup">AdaptedUnitGroup instance.</param>
        /// <returns>Autodesk.Revit.DB.UnitGroup instance. If conversion failed, throws ArgumentException.</returns>
        public static UnitGroup Convert(AdaptedUnitGroup adUnitGroup)
        {
            // Unlike the other inbound conversions, an undefined group has no fallback member here
            // and throws ArgumentException.
            if (Enum.IsDefined(typeof(UnitGroup), (int) adUnitGroup))
                return (UnitGroup) adUnitGroup;

            throw new ArgumentException(
                String.Format(EncodedStrings.Instance.Decode(304532), adUnitGroup)
                , EncodedStrings.Instance.Decode(304656));
        }


        /// <summary>
        /// Convert AdaptedParameterType Into Autodesk.Revit.DB.ParameterType.
        /// </summary>
        /// <param name="adAdaptedParameterType">AdaptedParameterType instance.</param>
        /// <returns>Autodesk.Revit.DB.ParameterType instance. If conversion failed, returns an invalid value.</returns>
        public static ParameterType Convert(AdaptedParameterType adAdaptedParameterType)
        {
            // Undefined values map to ParameterType.Invalid.
            if (Enum.IsDefined(typeof(ParameterType), (int) adAdaptedParameterType))
                return (ParameterType) adAdaptedParameterType;

            return ParameterType.Invalid;
        }

        /// <summary>
        /// Convert Autodesk.Revit.DB.ParameterType instance to AdaptedParameterType instance
        /// </summary>
        /// <param name="paraType"></param>
        /// <returns></returns>
        public static AdaptedParameterType Convert(ParameterType paraType)
        {
            return (AdaptedParameterType)paraType;
        }


        /// <summary>
        /// Convert AdaptedBuiltInParameterGroup into Autodesk.Revit.DB.BuiltInParameterGroup
        /// </summary>
        /// <param name="adaptedBuiltInParameterGroup"></param>
        /// <returns></returns>
        public static BuiltInParameterGroup Convert(AdaptedBuiltInParameterGroup adaptedBuiltInParameterGroup)
        {
            // Parameter groups are mapped by AdaptedBuiltInParameterGroupConverter, not by the
            // numeric cast used for the other enums.
            return AdaptedBuiltInParameterGroupConverter.Convert(adaptedBuiltInParameterGroup);
        }

        /// <summary>
        /// Convert Autodesk.Revit.DB.BuiltInParameterGroup into AdaptedBuiltInParameterGroup
        /// </summary>
        /// <param name="builtInParameterGroup"></param>
        /// <returns></returns>
        public static AdaptedBuiltInParameterGroup Convert(BuiltInParameterGroup builtInParameterGroup)
        {
            return AdaptedBuiltInParameterGroupConverter.Convert(builtInParameterGroup);
        }
#endregion
    }
}
