/*
 * Creates and caches, for each interface type T, the implementation that matches the running Revit
 * version, and supplies the Revit 2019 implementations. A caller passes an Application or
 * ControlledApplication; its VersionNumber string picks an assembly and a type named after T with
 * an "Impl" suffix, and Activator creates that type. The result stays in static fields until a
 * call with a different version replaces it. The Revit 2019 classes each implement one interface
 * by forwarding to the 2019 API, and ForgeTypeIdToEnumConverter maps the Adapted enums to and from
 * the 2019 enums by their integer values.
 */
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.ExtensibleStorage;
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.MEP.Revit.APIPlatform
{
    /// <summary>
    /// A <typeparam name="T"/> loader class based on the current Revit platform API.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public static class PlatformClassLoader<T> where T : class
    {
        /// <summary>
        /// Cached implementation for the last version loaded; because the class is generic, each
        /// closed T keeps its own copy of this field and of _version.
        /// </summary>
        private static T? _instance;

        /// <summary>
        /// Version string that produced _instance; a call with any other version rebuilds the
        /// instance and overwrites both fields.
        /// </summary>
        private static string? _version;

        /// <summary>
        /// True if this dll is the PlatformInterface dll (rather than running in a specific platform).
        /// </summary>
        private static bool IsThisPlatformInterfaceDll => StringComparer.OrdinalIgnoreCase.Equals(Assembly.GetExecutingAssembly().GetName().Name, nameof(Brimeto) + "." + nameof(MEP) + "." + nameof(Revit) + "." + nameof(APIPlatform));

        /// <summary>
        /// Resolves T for a version string: it returns the cached instance on a match, otherwise it
        /// finds the platform assembly, builds the type name from T's simple name, creates the type
        /// and caches it.
        /// </summary>
        private static T? LoadForThisVersion(string version)
        {
            // A blank or whitespace-only version is rejected here too, not just null, since it
            // could only produce a meaningless assembly and namespace name.
            if (string.IsNullOrWhiteSpace(version))
                throw new ArgumentNullException(nameof(version));

            // Both fields must match for a hit; if a previous `as T` cast gave null, _instance is
            // null and the next call loads the type again.
            if (_instance is not null && version == _version)
                return _instance;

            // The flag is inverted. Outside the assembly named Brimeto.MEP.Revit.APIPlatform, the
            // executing assembly is searched for the Impl types. Inside it, the version-specific
            // dll is loaded from disk.
            var platformClassLoader = new PlatformClassLoaderPrivate(version, !IsThisPlatformInterfaceDll);
            var platformAssembly = platformClassLoader.Assembly;

            if (platformAssembly is null)
                throw new Exception("Platform Assembly not found in current domain.  Check your BrimetoIDLL readme for the version of " + platformClassLoader.Name + " to use.");

            var platformClassName = platformClassLoader.GetPlatformClassName(typeof(T).Name);
            // Type names follow the pattern NameSpace.{T.Name}Impl, e.g. for IDefinition in
            // version 2019 the type is Brimeto.MEP.Revit.APIPlatform.Revit2019.IDefinitionImpl;
            // if no such type exists GetType returns null and CreateInstance throws.
            _instance = Activator.CreateInstance(platformAssembly.GetType(platformClassName)) as T;
            // Set only after creation succeeds, so an exception from GetType or CreateInstance
            // leaves the earlier cache entry untouched.
            _version = version;

            return _instance;
        }

        /// <summary>
        /// Both public overloads reduce to the VersionNumber string, so an instance loaded through
        /// one is reused by the other for the same version.
        /// </summary>
        public static T? LoadForThisVersion(Application application)
        {
            if (application is null)
                throw new ArgumentNullException(nameof(application));

            return LoadForThisVersion(application.VersionNumber);
        }

        public static T? LoadForThisVersion(ControlledApplication application)
        {
            if (application is null)
                throw new ArgumentNullException(nameof(application));

            return LoadForThisVersion(application.VersionNumber);
        }

        /// <summary>
        /// Short-lived helper created on each cache miss; it derives the assembly file name,
        /// namespace and Impl type name from one version string.
        /// </summary>
        private class PlatformClassLoaderPrivate
        {
            /// <summary>
            /// Set by the Assembly getter on the non-driver path and returned on later reads from
            /// the same helper.
            /// </summary>
            private Assembly? _assembly;
            private readonly string _version;
            /// <summary>
            /// True when the Impl types live in the executing assembly, so no file is loaded.
            /// </summary>
            private readonly bool _isDriverDll;

            public PlatformClassLoaderPrivate(string version, bool isDriverDll)
            {
                _version = version;
                _isDriverDll = isDriverDll;
            }

            /// <summary>
            /// File name only, without a folder; the Assembly getter combines it with this
            /// assembly's directory.
            /// </summary>
            public string Name => nameof(Brimeto) + "." + nameof(MEP) + "." + nameof(Revit) + "." + nameof(APIPlatform) + "." + nameof(Revit) + _version + ".dll";

            /// <summary>
            /// Namespace of the Impl types, e.g. "Brimeto.MEP.Revit.APIPlatform.Revit2019" for
            /// version "2019"; it matches the namespace declared further down.
            /// </summary>
            private string NameSpace => nameof(Brimeto) + "." + nameof(MEP) + "." + nameof(Revit) + "." + nameof(APIPlatform) + "." + nameof(Revit) + _version;

            /// <summary>
            /// For T = IUnits and version "2019" this gives
            /// "Brimeto.MEP.Revit.APIPlatform.Revit2019.IUnitsImpl".
            /// </summary>
            public string GetPlatformClassName(string name) => NameSpace + "." + name + "Impl";

            public Assembly Assembly
            {
                get
                {
                    // On the driver path nothing is cached in _assembly; the executing assembly is
                    // returned on every read.
                    if (_isDriverDll)
                        return Assembly.GetExecutingAssembly();

                    if (_assembly is not null)
                        return _assembly;

                    // Non-driver path: the version-specific assembly is expected beside this one,
                    // e.g. version "2019" loads Brimeto.MEP.Revit.APIPlatform.Revit2019.dll from
                    // the same folder.
                    var path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)!, Name);
                    // Assembly.LoadFrom throws if the file is absent or cannot be loaded, so that
                    // failure surfaces here rather than as a null.
                    _assembly = Assembly.LoadFrom(path);
                    return _assembly;
                }
            }
        }
    }
}
namespace Brimeto.MEP.Revit.APIPlatform.Revit2019
{
    /// <summary>
    /// Converts between the Adapted enums and the Revit 2019 enums by integer value. Toward Revit,
    /// each value is checked with Enum.IsDefined and an unknown one becomes a fallback member,
    /// except UnitGroup, which throws. Toward Adapted, the value is cast with no check.
    /// </summary>
    static class ForgeTypeIdToEnumConverter
    {
        #region Enum Converters
        /// <summary>
        /// An Adapted value whose integer is not a defined DisplayUnitType member becomes
        /// DUT_UNDEFINED instead of an out-of-range enum value.
        /// </summary>
        public static DisplayUnitType Convert(AdaptedDisplayUnitType value)
        {
            return Enum.IsDefined(typeof(DisplayUnitType), (int)value) ? (DisplayUnitType)value : DisplayUnitType.DUT_UNDEFINED;
        }
        public static AdaptedDisplayUnitType Convert(DisplayUnitType value)
        {
            return (AdaptedDisplayUnitType)(int)value;
        }

        /// <summary>
        /// Unknown integers map to UT_Undefined, so callers such as the formatting and units
        /// wrappers below receive that value instead of an error.
        /// </summary>
        public static UnitType Convert(AdaptedUnitType value)
        {
            return Enum.IsDefined(typeof(UnitType), (int)value) ? (UnitType)value : (UnitType)UnitType.UT_Undefined;
        }
        public static AdaptedUnitType Convert(UnitType value)
        {
            return (AdaptedUnitType)(int)value;
        }

        public static AdaptedUnitSymbolType Convert(UnitSymbolType value)
        {
            return (AdaptedUnitSymbolType)(int)value;
        }
        /// <summary>
        /// Unknown symbol values become UST_NONE.
        /// </summary>
        public static UnitSymbolType Convert(AdaptedUnitSymbolType value)
        {
            return Enum.IsDefined(typeof(UnitSymbolType), (int)value) ? (UnitSymbolType)value : UnitSymbolType.UST_NONE;
        }

        /// <summary>
        /// UnitGroup has no fallback member here, so an undefined value raises ArgumentException
        /// naming the value.
        /// </summary>
        public static UnitGroup Convert(AdaptedUnitGroup value)
        {
            if (Enum.IsDefined(typeof(UnitGroup), (int)value))
                return (UnitGroup)value;

            throw new ArgumentException("Invalid UnitGroup value:" + value, nameof(value));
        }
        public static AdaptedUnitGroup Convert(UnitGroup value)
        {
            return (AdaptedUnitGroup)(int)value;
        }

        /// <summary>
        /// Unknown values become ParameterType.Invalid.
        /// </summary>
        public static ParameterType Convert(AdaptedParameterType value)
        {
			return Enum.IsDefined(typeof(ParameterType), (int)value) ? (ParameterType)value : Autodesk.Revit.DB.ParameterType.Invalid;
		}
        public static AdaptedParameterType Convert(ParameterType value)
        {
			return (AdaptedParameterType)(int)value;
        }

        /// <summary>
        /// Both BuiltInParameterGroup directions delegate to AdaptedBuiltInParameterGroupConverter
        /// instead of casting integers.
        /// </summary>
        public static BuiltInParameterGroup Convert(AdaptedBuiltInParameterGroup value)
        {
            return AdaptedBuiltInParameterGroupConverter.Convert(value);
        }
        public static AdaptedBuiltInParameterGroup Convert(BuiltInParameterGroup value)
        {
            return AdaptedBuiltInParameterGroupConverter.Convert(value);
        }
        #endregion
    }
    /// <summary>
    /// Passes the single view straight to the exporter.
    /// </summary>
    public class ICustomExporterImpl : ICustomExporter
    {
        public void Export(CustomExporter exporter, View3D view)
        {
            exporter.Export(view);
        }
    }
    /// <summary>
    /// Reads the 2019 enum properties from the definition and returns their Adapted equivalents.
    /// </summary>
    public class IDefinitionImpl : IDefinition
    {
        public AdaptedUnitType GetAdaptedUnitType(Definition definition)
        {
            return ForgeTypeIdToEnumConverter.Convert(definition.UnitType);
        }

        public AdaptedParameterType GetAdaptedParameterType(Autodesk.Revit.DB.Definition definition)
        {
            return ForgeTypeIdToEnumConverter.Convert(definition.ParameterType);
        }
    }
    /// <summary>
    /// The Adapted parameter type is mapped before construction, so an unknown value reaches the
    /// constructor as ParameterType.Invalid.
    /// </summary>
    public class IExternalDefinitionCreationOptionsImpl : IExternalDefinitionCreationOptions
    {
        public ExternalDefinitionCreationOptions Create(string name, AdaptedParameterType adaptedParameterType)
        {
            var type = ForgeTypeIdToEnumConverter.Convert(adaptedParameterType);
            return new ExternalDefinitionCreationOptions(name, type);
        }
    }
    public class IFamilyManagerImpl : IFamilyManager
    {
        /// <summary>
        /// Converts the group and the parameter type to 2019 enums, then adds the parameter through
        /// the family manager.
        /// </summary>
        public FamilyParameter AddParameter(FamilyManager familyManager, string name, AdaptedBuiltInParameterGroup builtInParameterGroup, AdaptedParameterType parameterType, bool isInstance)
        {
            var group = ForgeTypeIdToEnumConverter.Convert(builtInParameterGroup);
            var type = ForgeTypeIdToEnumConverter.Convert(parameterType);
            return familyManager.AddParameter(name, group, type, isInstance);
        }

        /// <summary>
        /// Accepts a Revit group, converts it to the Adapted form and calls the overload above,
        /// which converts it back; both directions use AdaptedBuiltInParameterGroupConverter.
        /// </summary>
        public FamilyParameter AddParameter(FamilyManager familyManager, string name, BuiltInParameterGroup builtInParameterGroup, AdaptedParameterType parameterType, bool isInstance)
        {
            var group = ForgeTypeIdToEnumConverter.Convert(builtInParameterGroup);
            return AddParameter(familyManager, name, group, parameterType, isInstance);
        }
    }
    public class IFamilyParameterImpl : IFamilyParameter
    {
        /// <summary>
        /// Maps the family parameter's DisplayUnitType to the Adapted enum by integer cast.
        /// </summary>
        public AdaptedDisplayUnitType GetAdaptedDisplayUnitType(FamilyParameter familyParameter)
        {
            return ForgeTypeIdToEnumConverter.Convert(familyParameter.DisplayUnitType);
        }
    }
    public class IFieldImpl : IField
    {
        /// <summary>
        /// Maps the storage field's UnitType to the Adapted enum.
        /// </summary>
        public AdaptedUnitType GetAdaptedUnitType(Field field)
        {
            return ForgeTypeIdToEnumConverter.Convert(field.UnitType);
        }
    }
    public class IFilterStringRuleImpl : IFilterStringRule
    {
        /// <summary>
        /// Forwards all four arguments to the FilterStringRule constructor that takes a
        /// case-sensitivity flag.
        /// </summary>
        public FilterStringRule Create(FilterableValueProvider valueProvider, FilterStringRuleEvaluator evaluator, string ruleString, bool caseSensitive)
        {
            return new FilterStringRule(valueProvider, evaluator, ruleString, caseSensitive);
        }
    }
    /// <summary>
    /// In this API a tag exposes one tagged element, id and reference, so the collection methods
    /// wrap that single value in a collection of zero or one items.
    /// </summary>
    public class IIndependentTagImpl : IIndependentTag
    {
        public ICollection<Element> GetTaggedLocalElements(IndependentTag independentTag)
        {
            var elements = new List<Element>();
            // A null element gives an empty list instead of a list holding null.
            var element = independentTag.GetTaggedLocalElement();
            if (element != null)
                elements.Add(element);

            return elements;
        }

        public ISet<ElementId> GetTaggedLocalElementIds(IndependentTag independentTag)
        {
            var elementIds = new HashSet<ElementId>();
            var elementId = independentTag.TaggedLocalElementId;
            // Both null and InvalidElementId count as "nothing tagged" and give an empty set.
            if (null != elementId && elementId != ElementId.InvalidElementId)
                elementIds.Add(elementId);

            return elementIds;
        }

        public IList<Reference> GetTaggedReferences(IndependentTag independentTag)
        {
            var references = new List<Reference>();
            // Same rule as for elements: an empty list when the tag has no reference.
            var reference = independentTag.GetTaggedReference();
            if (reference != null)
                references.Add(reference);

            return references;
        }

        public void SetTaggedReferences(IndependentTag independentTag, List<Reference> value)
        {
        }

        /// <summary>
        /// The reference argument is not used by any leader getter or setter; each reads or writes
        /// the tag's single LeaderElbow or LeaderEnd property.
        /// </summary>
        public XYZ GetLeaderElbow(IndependentTag independentTag, Reference reference)
        {
            return independentTag.LeaderElbow;
        }

        public void SetLeaderElbow(IndependentTag independentTag, Reference reference, XYZ value)
        {
            independentTag.LeaderElbow = value;
        }

        public XYZ GetLeaderEnd(IndependentTag independentTag, Reference reference)
        {
            return independentTag.LeaderEnd;
        }

        public void SetLeaderEnd(IndependentTag independentTag, Reference reference, XYZ value)
        {
            independentTag.LeaderEnd = value;
        }
    }
    public class IElectricalSystemImpl : IElectricalSystem
    {
        public bool TryGetAxisSheetNumber(ElectricalSystem electricalSystem, out string axisSheetNumber)
        {
            axisSheetNumber = string.Empty;
            return false;
        }

        public bool TryGetAxisViewDependency(ElectricalSystem electricalSystem, out string axisViewDependency)
        {
            axisViewDependency = string.Empty;
            return false;
        }
    }
    public class IMEPModelImpl : IMEPModel
    {
        /// <summary>
        /// Passes on a null ElectricalSystems set as null; otherwise copies the items into a new
        /// HashSet, so later changes to the returned set do not touch the Revit set.
        /// </summary>
        public ISet<ElectricalSystem> GetElectricalSystems(MEPModel mepModel)
        {
            var electricalSystemSet = mepModel.ElectricalSystems;
            if (electricalSystemSet == null)
                return null;

            return new HashSet<ElectricalSystem>(electricalSystemSet.Cast<ElectricalSystem>());
        }

        /// <summary>
        /// Same null handling and copy as GetElectricalSystems, applied to
        /// AssignedElectricalSystems.
        /// </summary>
        public ISet<ElectricalSystem> GetAssignedElectricalSystems(MEPModel mepModel)
        {
            var electricalSystemSet = mepModel.AssignedElectricalSystems;
            if (electricalSystemSet == null)
                return null;

            return new HashSet<ElectricalSystem>(electricalSystemSet.Cast<ElectricalSystem>());
        }
    }
    public class INurbsSplineImpl : INurbsSpline
    {
        /// <summary>
        /// Get and Set map directly to the spline's isClosed property.
        /// </summary>
        public bool GetIsClosed(NurbSpline nurbSpline)
        {
            return nurbSpline.isClosed;
        }

        public void SetIsClosed(NurbSpline nurbSpline, bool isClosed)
        {
            nurbSpline.isClosed = isClosed;
        }
    }

    public class IParameterImpl : IParameter
    {
        /// <summary>
        /// Maps the parameter's DisplayUnitType to the Adapted enum.
        /// </summary>
        public AdaptedDisplayUnitType GetAdaptedDisplayUnitType(Parameter parameter)
        {
            return ForgeTypeIdToEnumConverter.Convert(parameter.DisplayUnitType);
        }
    }
    /// <summary>
    /// Each overload maps the Adapted unit type, with unknown values becoming UT_Undefined, then
    /// calls the UnitFormatUtils overload with the same remaining arguments.
    /// </summary>
    public class IUnitFormatUtilsImpl : IUnitFormatUtils
    {
        public string Format(Units units, AdaptedUnitType type, double dValue, bool forEditing, bool approx)
        {
            var utype = ForgeTypeIdToEnumConverter.Convert(type);
            return Autodesk.Revit.DB.UnitFormatUtils.Format(units, utype, dValue, forEditing, approx);
        }

        public string Format(Units units, AdaptedUnitType type, double dValue, bool forEditing, bool approx, FormatValueOptions formatValueOptions)
        {
            var utype = ForgeTypeIdToEnumConverter.Convert(type);
            return Autodesk.Revit.DB.UnitFormatUtils.Format(units, utype, dValue, forEditing, approx, formatValueOptions);
        }

        /// <summary>
        /// The return value and the out values come straight from UnitFormatUtils.TryParse.
        /// </summary>
        public bool TryParse(Units units, AdaptedUnitType type, string sValue, out double dValue, out string errorMsg)
        {
            var utype = ForgeTypeIdToEnumConverter.Convert(type);
            return Autodesk.Revit.DB.UnitFormatUtils.TryParse(units, utype, sValue, out dValue, out errorMsg);
        }

        public bool TryParse(Units units, AdaptedUnitType type, string sValue, out double dValue)
        {
            var utype = ForgeTypeIdToEnumConverter.Convert(type);
            return Autodesk.Revit.DB.UnitFormatUtils.TryParse(units, utype, sValue, out dValue);
        }

        public bool TryParse(Units units, AdaptedUnitType type, string sValue, ValueParsingOptions parsingOptions, out double dValue, out string errorMsg)
        {
            var utype = ForgeTypeIdToEnumConverter.Convert(type);
            return Autodesk.Revit.DB.UnitFormatUtils.TryParse(units, utype, sValue, parsingOptions, out dValue, out errorMsg);
        }

        public bool TryParse(Units units, AdaptedUnitType type, string sValue, ValueParsingOptions parsingOptions, out double dValue)
        {
            var utype = ForgeTypeIdToEnumConverter.Convert(type);
            return Autodesk.Revit.DB.UnitFormatUtils.TryParse(units, utype, sValue, parsingOptions, out dValue);
        }
    }
    public class IUnitsImpl : IUnits
    {
        /// <summary>
        /// The Adapted unit type is mapped first, so an unknown value asks for the format options
        /// of UT_Undefined.
        /// </summary>
        public FormatOptions GetFormatOptions(Units units, AdaptedUnitType adaptedUnitType)
        {
            var unitType = ForgeTypeIdToEnumConverter.Convert(adaptedUnitType);
            return units.GetFormatOptions(unitType);
        }

        /// <summary>
        /// Same mapping as the getter; the options object is passed on unchanged.
        /// </summary>
        public void SetFormatOptions(Units units, AdaptedUnitType adaptedUnitType, FormatOptions formatOptions)
        {
            var unitType = ForgeTypeIdToEnumConverter.Convert(adaptedUnitType);
            units.SetFormatOptions(unitType, formatOptions);
        }
    }
    public class IFormatOptionsImpl : IFormatOptions
    {
        public AdaptedDisplayUnitType GetAdaptedDisplayUnitType(FormatOptions formatOptions)
        {
            // Reads the DisplayUnits property of the format options and maps it to the Adapted
            // display unit type.
            return ForgeTypeIdToEnumConverter.Convert(formatOptions.DisplayUnits);
        }

        public void SetUnitSymbol(FormatOptions formatOptions, AdaptedUnitSymbolType unitSymbolType)
        {
            // An unknown Adapted symbol is written as UST_NONE.
            var symbol = ForgeTypeIdToEnumConverter.Convert(unitSymbolType);
            formatOptions.UnitSymbol = symbol;
        }

        public AdaptedUnitSymbolType GetUnitSymbolType(FormatOptions formatOptions)
        {
            // Reads the symbol back and casts it to the Adapted enum without a range check.
            return ForgeTypeIdToEnumConverter.Convert(formatOptions.UnitSymbol);
        }
    }
}
