using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Melvemex.MiriNor.Shared.Revit.BL.Platform;
using RevitSharedLibrary.CoreLogic.UtilitySystem.ApiObjects;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    /// Element lookups of a document that the circuit and filled region code call on it.
    /// </summary>
    public static class DocumentElementExtensions
    {
        public static IEnumerable<T> GetElementsByName<T>(this Document document, string name, StringComparison comparison) where T : Element
        {
            return document.GetElements<T>().Where(item => string.Equals(item.Name, name, comparison));
        }

        /// <summary>The filled region types whose foreground is already a solid fill.</summary>
        public static IEnumerable<FilledRegionType> GetSolidFilledRegionTypes(this Document document)
        {
            var solidFillPatternIds = document.GetElements<FillPatternElement>().Where(item => item.GetFillPattern() != null && item.GetFillPattern().IsSolidFill).Select(item => item.Id).ToList();
            var filledRegionApi = PlatformClassLoader<IFilledRegionType>.LoadImplementor(document.Application);
            return document.GetElements<FilledRegionType>().Where(item => solidFillPatternIds.Contains(filledRegionApi.ForegroundPatternId(item)));
        }

        public static IEnumerable<ElectricalSystem> GetElectricalSystems(this Document document) => document.GetElements<ElectricalSystem>();

        public static IEnumerable<FamilyInstance> GetFamilyInstances(this Document document) => document.GetElements<FamilyInstance>();
    }
}
