/*
 * Adds family parameters through a Revit FamilyManager, translating the adapter's group and type
 * enums into Revit values before the call. The overload that takes a Revit BuiltInParameterGroup
 * first maps it to AdaptedBuiltInParameterGroup. It then delegates to the adapted overload, so
 * every addition funnels through one conversion path.
 */
using System;
using System.Text;
using Autodesk.Revit.DB;

// ReSharper disable CheckNamespace
namespace Brimeto.MEP.Revit.APIPlatform.Revit2021
// ReSharper restore CheckNamespace
{
    public class IFamilyManagerImpl : IFamilyManager
    {
        public Autodesk.Revit.DB.FamilyParameter AddParameter(Autodesk.Revit.DB.FamilyManager familyManager,
            string name, AdaptedBuiltInParameterGroup parameterGroup, AdaptedParameterType type, bool isInstance)
        {
            var tmpParameterGroup = ForgeTypeIdToEnumConverter.Convert(parameterGroup);
            var tmpType = ForgeTypeIdToEnumConverter.Convert(type);
            return familyManager.AddParameter(name, tmpParameterGroup, tmpType, isInstance);
        }

#pragma warning disable 618
        /// <summary>
        /// Warning 618, the use of an obsolete member, is suppressed only around this signature.
        /// </summary>
        public Autodesk.Revit.DB.FamilyParameter AddParameter(Autodesk.Revit.DB.FamilyManager familyManager,
            string name, BuiltInParameterGroup parameterGroup, AdaptedParameterType type, bool isInstance)
#pragma warning restore 618
        {
            var tmpParameterGroup = AdaptedBuiltInParameterGroupConverter.Convert(parameterGroup);
            // Converts to the adapted enum and calls the other overload, so the final conversion
            // to Revit's group happens in only one place.
            return AddParameter(familyManager, name, tmpParameterGroup, type, isInstance);
        }
    }
}
