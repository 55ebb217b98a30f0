using System;
using System.Collections.Generic;
using System.Linq;
using Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem;

namespace Melvemex.MiriNor.EL.BL.SymbolUtilities
{
    /// <summary>
    /// One mounting of a device, one instance per <see cref="EMountingType"/> value; a family
    /// type named after the mounting stands for it.
    /// </summary>
    public class MountingType
    {
        private static List<MountingType> lstInstances;

        public static List<MountingType> LstInstances => lstInstances ??= Enum.GetValues(typeof(EMountingType))
                                                                             .Cast<EMountingType>()
                                                                             .Where(item => item != EMountingType.Unknown)
                                                                             .Select(item => new MountingType(item))
                                                                             .ToList();

        public EMountingType EMountingType { get; }

        /// <summary>
        /// The name of the family type of this mounting.
        /// </summary>
        public string AsTypeName => EMountingType.ToString();

        public bool Is(EMountingType eMountingType) => EMountingType == eMountingType;

        /// <summary>
        /// The family nested in a symbol family that draws this mounting, and its type: both are
        /// named as the mounting's family type (no list of other names exists).
        /// </summary>
        public string AsNestedFamilyName => AsTypeName;

        public string AsNestedFamilyTypeName => AsTypeName;

        /// <summary>
        /// The light fixture code that stands for this mounting in an electro symbol, in one
        /// output language: the add-in's setting "LightFixtureCode.{type name}.{language}"; null
        /// when there is none.
        /// </summary>
        public string AsProductLightFixtureCodeInElectroSymbol(string outputLanguage) => AppSettings.Instance[$"LightFixtureCode.{AsTypeName}.{outputLanguage}"];

        private MountingType(EMountingType eMountingType)
        {
            EMountingType = eMountingType;
        }

        public static MountingType GetByEMountingType(EMountingType eMountingType) => LstInstances.FirstOrDefault(item => item.EMountingType == eMountingType);

        public static MountingType GetByProductLightFixtureCodeInElectroSymbol(string outputLanguage, string productLightFixtureCode) => LstInstances.FirstOrDefault(item => string.Equals(item.AsProductLightFixtureCodeInElectroSymbol(outputLanguage), productLightFixtureCode, StringComparison.OrdinalIgnoreCase));

        /// <summary>
        /// The mounting whose type name this is, compared without case; null for any other name.
        /// </summary>
        public static MountingType GetByTypeName(string typeName) => LstInstances.FirstOrDefault(item => string.Equals(item.AsTypeName, typeName, StringComparison.OrdinalIgnoreCase));
    }
}
