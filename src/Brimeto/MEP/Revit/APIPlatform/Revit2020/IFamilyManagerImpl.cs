/*
 * Adds a parameter to a family through its FamilyManager. The overload that takes a Revit
 * BuiltInParameterGroup converts that group to the adapted enum and calls the adapted overload.
 * The adapted overload converts it back, so both paths share one call to
 * FamilyManager.AddParameter.
 */
using Autodesk.Revit.DB;
using Brimeto.MEP.Adwienus.ApplicationLayer.Adapters;
using Brimeto.MEP.Adwienus.ApplicationLayer.Common;

namespace Brimeto.MEP.Revit.APIPlatform.Revit2020
{
    /// <inheritdoc />
    public class IFamilyManagerImpl : IFamilyManager
    {
        /// <inheritdoc />
        public FamilyParameter AddParameter(FamilyManager fmr, string name, AdaptedBuiltInParameterGroup paramGroup, AdaptedParameterType parameterType, bool isInstance)
        {
            // Group translation is delegated to AdaptedBuiltInParameterGroupConverter.
            var g = ForgeTypeIdToEnumConverter.Convert(paramGroup);
            // An unknown adapted type becomes ParameterType.Invalid.
            var t = ForgeTypeIdToEnumConverter.Convert(parameterType);
            return fmr.AddParameter(name, g, t, isInstance);
        }

        /// <inheritdoc />
        public FamilyParameter AddParameter(FamilyManager fmr, string name, BuiltInParameterGroup paramGroup, AdaptedParameterType parameterType, bool isInstance)
        {
            // The group makes a round trip, Revit to adapted here and adapted back to Revit in the
            // overload, so both overloads map groups the same way.
            var conversionGroup = AdaptedBuiltInParameterGroupConverter.Convert(paramGroup);
            return AddParameter(fmr, name, conversionGroup, parameterType, isInstance);
        }
    }
}
