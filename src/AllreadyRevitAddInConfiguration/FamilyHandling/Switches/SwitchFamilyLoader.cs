/*
 * Finds or loads a switch family in a Revit document, and can carry user-set parameter values
 * across a reload. GetOrLoadFamily returns the existing family when one has the matching name and
 * a version not below BaseFamilyVersion. Otherwise it loads the family again. When the settings
 * ask for a StabiCAD conversion, the writable values of each placed instance of the old family are
 * captured first. The subclass then downloads and loads the family behind progress feedback. After
 * that, each symbol is converted, and each instance with captured values gets them back in its own
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using STLL.PreCommitted.Logging.Abstraction.Interfaces;
using STLL.PreCommitted.Terms.Abstraction.Interfaces;
using STLL.PreCommitted.UserInteraction.Abstraction.Interfaces;
using STLL.Predefined.Core.LifeCycle.Abstraction.Interfaces;

namespace AllreadyRevitAddInConfiguration.FamilyHandling.Switches
{
    public abstract class SwitchFamilyLoader : FamilyLoaderBase
    {
        private readonly IApplicationSettings _applicationSettings;

        /// <summary>
        /// Keyed by the integer value of each instance's element id. It is filled before the reload
        /// and read after it, so values are found only for instances whose id is the same after the
        /// load.
        /// </summary>
        protected Dictionary<int, List<ParameterValue>> StoredParameterValues;

        private string _baseFamilyVersion;
        private readonly Document _document;


        private readonly IDownloadManager _downloadManager;
        private readonly bool _hosted;
        private readonly IPrioritizedMonitorFeedback _timeConsumingActionFeedback;

        protected abstract string FamilyName { get; }

        protected abstract Family DownloadAndLoadFamily();

        protected SwitchFamilyLoader(
            Document document,
            IPrioritizedMonitorFeedback timeConsumingActionFeedback,
            IDownloadManager downloadManager,
            bool hosted,
            IApplicationSettings applicationSettings)
        {

            _document = document ?? throw new ArgumentNullException(nameof(document));
            _timeConsumingActionFeedback = timeConsumingActionFeedback ?? throw new ArgumentNullException(nameof(timeConsumingActionFeedback));
            _downloadManager = downloadManager ?? throw new ArgumentNullException(nameof(downloadManager));
            _applicationSettings = applicationSettings ?? throw new ArgumentNullException(nameof(applicationSettings));
            _hosted = hosted;
            StoredParameterValues = new Dictionary<int, List<ParameterValue>>();
        }

        protected string BaseFamilyVersion
        {
            get { return _baseFamilyVersion; }
            set { _baseFamilyVersion = value; }
        }

        protected Document Document => _document;

        protected IDownloadManager DownloadManager => _downloadManager;

        public bool Hosted => _hosted;

        /// <summary>
        /// True when no family has both the matching name and an up-to-date version.
        /// SingleOrDefault throws if more than one family passes, so at most one up-to-date match
        /// is expected.
        /// </summary>
        public bool ShouldLoadFamily => Document.GetElementsOfType<Family>().SingleOrDefault(IsUpToDateFamily) == null;

        protected IPrioritizedMonitorFeedback TimeConsumingActionFeedback => _timeConsumingActionFeedback;

        public bool IsMatchingFamily(Family family)
        {
            // The comparison ignores case, so "Switch" and "SWITCH" count as the same family.
            return string.Equals(family.Name, FamilyName, StringComparison.OrdinalIgnoreCase);
        }

        public Family GetExistingFamily()
        {
            return Document.GetElementsOfType<Family>().SingleOrDefault(IsMatchingFamily);
        }

        public Family GetOrLoadFamily()
        {
            Family family;

            if (ShouldLoadFamily)
            {
                // The capture must run before LoadFamily, because after the load the values are
                // restored from what is read here.
                StoreParameterValuesOfExistingInstances();
                family = LoadFamily(-1, -1);
            }
            else
            {
                family = GetExistingFamily();
            }

            return family;
        }

        public Family GetOrLoadFamily(int versionHigh, int versionLow)
        {
            Family family;

            if (ShouldLoadFamily)
            {
                StoreParameterValuesOfExistingInstances();
                family = LoadFamily(versionHigh, versionLow);
            }
            else
            {
                family = GetExistingFamily();
            }

            return family;
        }

        private void StoreParameterValuesOfExistingInstances()
        {
            // Nothing is captured without the conversion setting. The restore step returns early
            // under the same condition, so it never reads an empty store.
            if (_applicationSettings.NeedStabiCADConversion)
            {
                var family = GetExistingFamily();
                if (family != null)
                {
                    foreach (FamilySymbol familySymbol in family.GetFamilySymbols().ToList())
                    {
                        foreach (FamilyInstance instance in GetFamilyInstances(familySymbol))
                        {
                            // Only writable parameters that hold a value are kept. They are
                            // matched again later by definition name.
                            StoredParameterValues[instance.Id.IntegerValue] = instance.Parameters.Cast<Parameter>()
                                .Where(item => !item.IsReadOnly && item.HasValue)
                                .Select(item => new ParameterValue(new ParameterIdentification(item.Definition.Name),
                                    item.GetValue())).ToList();
                        }
                    }
                }
            }
        }

        private void ConvertToStabiCADAndCopyParameterValuesToExistingFamily(Family family)
        {
            if (!_applicationSettings.NeedStabiCADConversion)
            {
                return;
            }

            IEnumerable<FamilySymbol> familySymbols = family.GetFamilySymbols().ToList();
            // Walks the symbols from last to first. An exception for one symbol is logged, and the
            // loop goes on with the remaining symbols.
            for (int i = familySymbols.Count() - 1; i >= 0; i--)
            {
                FamilySymbol familySymbol = familySymbols.ElementAt(i);

                try
                {
                    // ConvertToScadEL takes the symbol by ref, so the instances below are looked
                    // up for whichever symbol it leaves in the variable.
                    _applicationSettings?.ConvertToScadEL(ref familySymbol);

                    IEnumerable<FamilyInstance> instances = GetFamilyInstances(familySymbol).ToList();

                    for (int j = instances.Count() - 1; j >= 0; j--)
                    {
                        FamilyInstance instance = instances.ElementAt(j);

                        // An instance that was not captured, for example one placed after the
                        // capture, has no stored values and is skipped alone.
                        StoredParameterValues.TryGetValue(instance.Id.IntegerValue, out var parameters);

                        if (parameters != null)
                        {
                            CopyParameterValues(parameters, instance.Parameters);
                        }
                    }
                }
                catch (Exception e)
                {
                    if (familySymbol != null)
                    {
                        e.Data.Add(nameof(familySymbol), familySymbol.Family.Name);
                    }

                    ExceptionLogger.Instance.Log(nameof(ConvertToStabiCADAndCopyParameterValuesToExistingFamily), e);
                }
            }
        }


        private void CopyParameterValues(List<ParameterValue> valueTypesCustomFamilyParameters, ParameterSet parameterSet)
        {
            // The preprocessor is given the duplicate-instances failure id and is passed to the
            // transaction that wraps the writes.
            IFailuresPreprocessor failureIsriginalFailureDefiniationServicePreprocessor = new BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE.FailuresPreprocessor(new FailureDefinitionId[] { BuiltInFailures.OverlapFailures.DuplicateInstances });

            var name = nameof(SwitchFamilyLoader);

            TransactionWrapper.Instance.Wrap(
                Document,
                name,
                failureIsriginalFailureDefiniationServicePreprocessor,
                () =>
                {
                    foreach (var customParamter in valueTypesCustomFamilyParameters)
                    {
                        foreach (Parameter parameter in parameterSet)
                        {
                            // Each stored value goes to the first parameter whose definition name
                            // matches, ignoring case. The break moves on to the next stored value,
                            // and a value with no matching parameter is left out.
                            if (customParamter.ParameterIdentification.Name.Equals(parameter.Definition.Name,
                                StringComparison.OrdinalIgnoreCase))
                            {
                                try
                                {

                                    parameter.SetValue(customParamter.Value);
                                    break;
                                }
                                catch (Exception e)
                                {
                                    // A failed SetValue is rethrown as a localized exception that
                                    // carries the value and the parameter name.
                                    throw new LocalizedException(1397883130, e.Message, e, new object[] { customParamter.Value, parameter.Definition.Name });
                                }
                            }
                        }
                    }
                },
                null,
                null
            );
        }

        /// <summary>
        /// Reads the version from the symbol named "Default", ignoring case, or else from the
        /// symbol with the lowest id. It then compares that version numerically with
        /// requiredVersion.
        /// </summary>
        private bool IsOutdated(Family family, string requiredVersion)
        {
            IEnumerable<FamilySymbol> familySymbols = family.GetFamilySymbols();
            FamilySymbol referenceSymbol = familySymbols.FirstOrDefault((item) => string.Equals(item.Name, "Default", StringComparison.OrdinalIgnoreCase));
            if (referenceSymbol == null)
            {
                referenceSymbol = familySymbols.OrderBy((item) => item.Id.IntegerValue).FirstOrDefault();
            }
            FamilySymbolVersion symbolVersion = new FamilySymbolVersion(referenceSymbol);
            // Text that fails to parse counts as 0. For example, required "3" and current "2" give
            // true, while an unparsable required version gives false for any current version of 0
            // or more.
            int.TryParse(requiredVersion, out int required);
            int.TryParse(symbolVersion.GetVersion(), out int current);
            return required > current;
        }

        private IEnumerable<FamilyInstance> GetFamilyInstances(FamilySymbol familySymbol)
        {
            // Narrows the search to instances in the family's category, of class FamilyInstance,
            // and of this exact symbol.
            ElementFilter filter = new LogicalAndFilter(new List<ElementFilter>()
            {
                new ElementCategoryFilter(familySymbol.Family.FamilyCategory.Id),
                new ElementClassFilter(typeof(FamilyInstance)),
                new FamilyInstanceFilter(familySymbol.Document, familySymbol.Id)
            });

            return new FilteredElementCollector(familySymbol.Document).WherePasses(filter).Cast<FamilyInstance>();
        }

        private Family LoadFamily(int versionHigh, int versionLow)
        {
            // Example: versionHigh 2 and versionLow 5 add " (2.5)" to the progress text. A
            // negative part, as the parameterless GetOrLoadFamily passes, adds no suffix.
            string versionSuffix = versionHigh >= 0 && versionLow >= 0 ? $" ({versionHigh}.{versionLow})" : string.Empty;
            var family = TimeConsumingActionFeedback.Execute<Family>(
                TextProvider.Instance.GetText(1397882885, FamilyName) + versionSuffix,
                DownloadAndLoadFamily);
            // Runs after the load, so the captured values land on instances of the newly loaded
            // family.
            ConvertToStabiCADAndCopyParameterValuesToExistingFamily(family);
            return family;
        }

        private bool IsUpToDateFamily(Family family)
        {
            // A null or non-numeric BaseFamilyVersion parses as 0. A matching family is then
            // outdated only if its own version parses below zero.
            return IsMatchingFamily(family) && !IsOutdated(family, BaseFamilyVersion);
        }
    }
}
