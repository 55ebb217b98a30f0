/*
 * Extension methods on Revit's ElectricalSystem that read and write selected built-in and shared
 * parameters, compute per-classification demand-factor results, build a text tooltip, and create,
 * fill and empty circuits. Each parameter group follows one pattern: a Get…Parameter lookup that
 * may return null, a Has… test, a getter that falls back to null, -1 or 0, and a setter that runs
 * inside TransactionHelper.Do and fails through Guard when the parameter is absent. The
 * demand-factor methods chain together: classification names come from the load classification
 * string, each is matched to a "<name> Demand Factor" parameter and to an
 * ElectricalDemandFactorDefinition, and the two are combined per name and then summed.
 * GetCircuitToolTip reuses all of these to format a fixed-width listing.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;

using Melvemex.EL.InterfaceLayer;
using Melvemex.EL.UserinterfaceLayer;

using Melvemex.Shared.General.Exceptions;

using Melvemex.MiriNor.EL.Revit.BL.Shared;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.MiriNor.Shared.Revit.BL.Platform;
using Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

using DorriZo.Checker;
using RvtCSBasic.General;

using ComponentManager = Autodesk.Windows.ComponentManager;
using Math = Melvemex.MiriNor.Shared.Revit.BL.Platform.Math;

namespace Melvemex.EL.Addin
{
    /// <summary>
    /// All members are static extensions; none of them keeps state between calls, so every read
    /// goes back to the element's current parameters.
    /// </summary>
    public static class ElectricalSystemExtensions
    {
        #region =====> Radius Circuit Length <=====

        /// <summary>
        /// Looks up the built-in RBS_ELEC_CIRCUIT_LENGTH parameter on the system; get_Parameter
        /// yields null when the element does not carry it, and callers below test for that.
        /// </summary>
        public static Parameter GetCircuitExtensionParameter(this ElectricalSystem elecSystem)
        {
            // BuiltInParameter.RBS_ELEC_CIRCUIT_LENGTH = -1140089
            return elecSystem.get_Parameter(BuiltInParameter.RBS_ELEC_CIRCUIT_LENGTH);
        }

        /// <summary>
        /// Returns the parameter's string form, or null both when the parameter is absent and when
        /// AsString itself yields null, so callers cannot tell the two cases apart.
        /// </summary>
        public static string GetCircuitExtensionValue(this ElectricalSystem elecSystem)
        {
            string strValue = null;
            var extensionParam = elecSystem.GetCircuitExtensionParameter();
            if (extensionParam != null)
            {
                strValue = extensionParam.AsString();
            }
            return strValue;
        }

        /// <summary>
        /// The lookup and the write both happen inside the TransactionHelper.Do callback, so the
        /// model change is made under whatever transaction handling the caller selected with
        /// newTransaction.
        /// </summary>
        public static void SetCircuitExtensionValue(this ElectricalSystem electricalSystem, string strExtensionValue, NewTransaction newTransaction)
        {
            TransactionHelper.Do(electricalSystem.Document, newTransaction, () =>
            {
                var extensionParam = electricalSystem.GetCircuitExtensionParameter();
                // A missing parameter is rejected by Guard before Set is reached, so nothing is
                // written in that case.
                Guard.IsNotNull(extensionParam, "The circuit extension parameter is missing.");
                extensionParam.Set(strExtensionValue);
            });
        }

        #endregion  Radius Circuit Length

        #region =====> Circuit Name <=====

        /// <summary>
        /// Private lookup of RBS_ELEC_CIRCUIT_NAME; only the get and set methods in this region
        /// reach it.
        /// </summary>
        private static Parameter GetCircuitNameParameter(this ElectricalSystem elecSystem)
        {
            // BuiltInParameter.RBS_ELEC_CIRCUIT_NAME = -1010106
            return elecSystem.get_Parameter(BuiltInParameter.RBS_ELEC_CIRCUIT_NAME);
        }

        /// <summary>
        /// Null when the parameter is absent; otherwise whatever AsString returns for it.
        /// </summary>
        public static string GetCircuitNameValue(this ElectricalSystem elecSystem)
        {
            string strValue = null;
            var numberParam = GetCircuitNameParameter(elecSystem);
            if (numberParam != null)
            {
                strValue = numberParam.AsString();
            }
            return strValue;
        }

        /// <summary>
        /// Same shape as the other setters: lookup, Guard against a missing parameter, then Set,
        /// all inside TransactionHelper.Do.
        /// </summary>
        public static void SetCircuitNameValue(this ElectricalSystem electricalSystem, string strCircuitName, NewTransaction newTransaction)
        {
            TransactionHelper.Do(electricalSystem.Document, newTransaction, () =>
            {
                var numberParam = electricalSystem.GetCircuitNameParameter();
                Guard.IsNotNull(numberParam, "The circuit name parameter is missing.");
                numberParam.Set(strCircuitName);
            });
        }

        #endregion

        #region =====> Loadname <=====

        /// <summary>
        /// Looks up the built-in RBS_ELEC_PANEL_NAME parameter and returns it as is, or null when
        /// absent.
        /// </summary>
        public static Parameter GetLoadameParameter(this ElectricalSystem elecSystem)
        {
            // BuiltInParameter.RBS_ELEC_PANEL_NAME = -1140104
            return elecSystem.get_Parameter(BuiltInParameter.RBS_ELEC_PANEL_NAME);
        }

        /// <summary>
        /// True only when get_Parameter found the RBS_ELEC_PANEL_NAME parameter on this system.
        /// </summary>
        public static bool HasLoadameParameter(this ElectricalSystem elecSystem)
        {
            return elecSystem.GetLoadameParameter() != null;
        }

        /// <summary>
        /// Null when the parameter is absent; otherwise its string value.
        /// </summary>
        public static string GetLoadname(this ElectricalSystem elecSystem)
        {
            string strValue = null;
            var param = elecSystem.GetLoadameParameter();
            if (param != null)
            {
                strValue = param.AsString();
            }
            return strValue;
        }

        /// <summary>
        /// Writes the given string with no comparison against the current value, so every call
        /// issues a Set.
        /// </summary>
        public static void SetLoadname(this ElectricalSystem electricalSystem, string strLoadname, NewTransaction newTransaction)
        {
            TransactionHelper.Do(electricalSystem.Document, newTransaction, () =>
            {
                var param = electricalSystem.GetLoadameParameter();
                Guard.IsNotNull(param, "The load name parameter is missing.");
                param.Set(strLoadname);
            });
        }

        #endregion

        #region =====> Panelname <=====

        /// <summary>
        /// Reads the built-in RBS_ELEC_RATED_CAPACITY parameter, as the note beside the call
        /// records; GetPanelname and ComputeValueToCircuitParameter read through this lookup.
        /// </summary>
        public static Parameter GetPanelnameParameter(this ElectricalSystem elecSystem)
        {
            // BuiltInParameter.RBS_ELEC_RATED_CAPACITY = -1140103
            return elecSystem.get_Parameter(BuiltInParameter.RBS_ELEC_RATED_CAPACITY);
        }

        /// <summary>
        /// True only when the RBS_ELEC_RATED_CAPACITY parameter exists on this system.
        /// </summary>
        public static bool HasPanelnameParameter(this ElectricalSystem elecSystem)
        {
            return elecSystem.GetPanelnameParameter() != null;
        }

        /// <summary>
        /// Returns the parameter's AsString result, or null when the parameter is absent.
        /// </summary>
        public static string GetPanelname(this ElectricalSystem elecSystem)
        {
            string strValue = null;
            var param = elecSystem.GetPanelnameParameter();
            if (param != null)
            {
                strValue = param.AsString();
            }
            return strValue;
        }

        /// <summary>
        /// Writes through the same RBS_ELEC_RATED_CAPACITY lookup as the getter, inside
        /// TransactionHelper.Do.
        /// </summary>
        public static void SetPanelname(this ElectricalSystem electricalSystem, string strPanelname, NewTransaction newTransaction)
        {
            TransactionHelper.Do(electricalSystem.Document, newTransaction, () =>
            {
                var param = electricalSystem.GetPanelnameParameter();
                Guard.IsNotNull(param, "The panel name parameter is missing.");
                param.Set(strPanelname);
            });
        }

        #endregion

        #region =====> Circuit Name from SharedParameter <=====

        /// <summary>
        /// Resolves the shared parameter registered as SharedParameterList.Circuit_Name through the
        /// GetSharedParameter extension; the Has and Get methods below treat a null result as
        /// absent.
        /// </summary>
        public static Parameter GetCircuitNameSharedParameter(this ElectricalSystem elecSystem)
        {
            return elecSystem.GetSharedParameter(SharedParameterList.Circuit_Name);
        }

        public static bool HasCircuitNameSharedParameter(this ElectricalSystem elecSystem)
        {
            return elecSystem.GetCircuitNameSharedParameter() != null;
        }

        /// <summary>
        /// Null when the shared parameter is absent; otherwise its string value.
        /// </summary>
        public static string GetCircuitNameSharedValue(this ElectricalSystem elecSystem)
        {
            string strValue = null;
            var param = elecSystem.GetCircuitNameSharedParameter();
            if (param != null)
            {
                strValue = param.AsString();
            }
            return strValue;
        }

        /// <summary>
        /// Writes only when the value differs; C# string != is an ordinal comparison, so "a" and
        /// "A" count as different and trigger a Set.
        /// </summary>
        public static void SetCircuitNameSharedValue(this ElectricalSystem elecSystem, string strValue, NewTransaction newTransaction)
        {
            TransactionHelper.Do(elecSystem.Document, newTransaction, () =>
            {
                var param = elecSystem.GetCircuitNameSharedParameter();
                Guard.IsNotNull(param, "The shared circuit name parameter is missing.");
                // Skipping an equal value leaves the parameter untouched, so repeated calls with
                // the same name make no model change.
                if (param.AsString() != strValue)
                {
                    param.Set(strValue);
                }
            });
        }

        #endregion

        #region =====> Panelname from SharedParameter <=====

        /// <summary>
        /// Resolves the shared parameter SharedParameterList.Circuit_Description; this is what the
        /// Panelname shared accessors read and write.
        /// </summary>
        public static Parameter GetPanelnameSharedParameter(this ElectricalSystem elecSystem)
        {
            return elecSystem.GetSharedParameter(SharedParameterList.Circuit_Description);
        }

        public static bool HasPanelnameSharedParameter(this ElectricalSystem elecSystem)
        {
            return elecSystem.GetPanelnameSharedParameter() != null;
        }

        /// <summary>
        /// Null when the shared Circuit_Description parameter is absent.
        /// </summary>
        public static string GetPanelnameSharedValue(this ElectricalSystem elecSystem)
        {
            string strValue = null;
            var param = elecSystem.GetPanelnameSharedParameter();
            if (param != null)
            {
                strValue = param.AsString();
            }
            return strValue;
        }

        /// <summary>
        /// Same compare-then-write rule as SetCircuitNameSharedValue, with the ordinal comparison
        /// spelled out.
        /// </summary>
        public static void SetPanelnameSharedValue(this ElectricalSystem elecSystem, string strValue, NewTransaction newTransaction)
        {
            TransactionHelper.Do(elecSystem.Document, newTransaction, () =>
            {
                var param = elecSystem.GetPanelnameSharedParameter();
                Guard.IsNotNull(param, "The shared circuit description parameter is missing.");
                // A null current value and a null new value compare equal here, so writing null
                // over null is skipped.
                if (!string.Equals(param.AsString(), strValue, StringComparison.Ordinal))
                {
                    param.Set(strValue);
                }
            });
        }

        #endregion

        #region =====> Start Circuit Number <=====

        /// <summary>
        /// Looks up the built-in RBS_ELEC_CIRCUIT_NUMBER parameter; SelectPanels reads it through
        /// GetStartCircuitNumberValue.
        /// </summary>
        public static Parameter GetStartCircuitNumberParameter(this ElectricalSystem elecSystem)
        {
            // BuiltInParameter.RBS_ELEC_CIRCUIT_NUMBER = -1140001
            return elecSystem.get_Parameter(BuiltInParameter.RBS_ELEC_CIRCUIT_NUMBER);
        }

        public static bool HasStartCircuitNumberParameter(this ElectricalSystem elecSystem)
        {
            return elecSystem.GetStartCircuitNumberParameter() != null;
        }

        /// <summary>
        /// Returns -1 as a marker when the parameter is absent; otherwise the parameter's integer
        /// value.
        /// </summary>
        public static int GetStartCircuitNumberValue(this ElectricalSystem elecSystem)
        {
            int intValue = -1;
            var numberParam = elecSystem.GetStartCircuitNumberParameter();
            if (numberParam != null)
            {
                intValue = numberParam.AsInteger();
            }
            return intValue;
        }

        /// <summary>
        /// Stores an integer through Parameter.Set, inside TransactionHelper.Do, after Guard
        /// rejects a missing parameter.
        /// </summary>
        public static void SetStartCircuitNumberValue(this ElectricalSystem electricalSystem, int intCircuitNumber, NewTransaction newTransaction)
        {
            TransactionHelper.Do(electricalSystem.Document, newTransaction, () =>
            {
                var numberParam = electricalSystem.GetStartCircuitNumberParameter();
                Guard.IsNotNull(numberParam, "The start circuit number parameter is missing.");
                numberParam.Set(intCircuitNumber);
            });
        }

        #endregion

        #region =====> EndCircuitNumber <=====

        /// <summary>
        /// Looks up RBS_ELEC_SPARE_CIRCUIT_NUMBER_INSTANCE_PARAM; the tooltip prints its converted
        /// value on the "Total Apparent Value:" line.
        /// </summary>
        public static Parameter GetEndCircuitNumberParameter(this ElectricalSystem elecSystem)
        {
            // BuiltInParameter.RBS_ELEC_SPARE_CIRCUIT_NUMBER_INSTANCE_PARAM - -1140004
            return elecSystem.get_Parameter(BuiltInParameter.RBS_ELEC_SPARE_CIRCUIT_NUMBER_INSTANCE_PARAM);
        }

        public static bool HasEndCircuitNumberParameter(this ElectricalSystem elecSystem)
        {
            return elecSystem.GetEndCircuitNumberParameter() != null;
        }

        /// <summary>
        /// Returns 0 when the parameter is absent; otherwise the raw double passed through
        /// Math.SquareFeetToSquareMeter.
        /// </summary>
        public static double GetEndCircuitNumberValueInSquareMeters(this ElectricalSystem elecSystem)
        {
            double dValue = 0;
            var param = elecSystem.GetEndCircuitNumberParameter();
            if (param != null)
            {
                dValue = Math.SquareFeetToSquareMeter(param.AsDouble());
            }

            return dValue;
        }

        #endregion

        #region =====> 3 Phases Circuitnumber <=====

        /// <summary>
        /// Overload keyed by phase: the EPhases value chooses which BuiltInParameter to read
        /// through its CircuitNumberParameterName extension.
        /// </summary>
        public static Parameter GetEndCircuitNumberParameter(this ElectricalSystem elecSystem, EPhases prefix)
        {
            BuiltInParameter builtInParameter = prefix.CircuitNumberParameterName();
            return elecSystem.get_Parameter(builtInParameter);
        }

        public static bool HasEndCircuitNumberParameter(this ElectricalSystem elecSystem, EPhases prefix)
        {
            return elecSystem.GetEndCircuitNumberParameter(prefix) != null;
        }

        /// <summary>
        /// Same 0 fallback and Math.SquareFeetToSquareMeter conversion as the single-phase
        /// overload, applied to the parameter chosen by prefix.
        /// </summary>
        public static double GetEndCircuitNumberValueInSquareMeters(this ElectricalSystem elecSystem, EPhases prefix)
        {
            double dValue = 0;
            var param = elecSystem.GetEndCircuitNumberParameter(prefix);
            if (param != null)
            {
                dValue = Math.SquareFeetToSquareMeter(param.AsDouble());
            }

            return dValue;
        }

        #endregion

        #region =====> Start Circuit Number Base0 <=====

        /// <summary>
        /// Looks up the built-in RBS_ELEC_CIRCUIT_START_SLOT parameter.
        /// </summary>
        public static Parameter GetStartCircuitNumberBase0Parameter(this ElectricalSystem elecSystem)
        {
            // BuiltInParameter.RBS_ELEC_CIRCUIT_START_SLOT = -1140010
            return elecSystem.get_Parameter(BuiltInParameter.RBS_ELEC_CIRCUIT_START_SLOT);
        }

        public static bool HasStartCircuitNumberBase0Parameter(this ElectricalSystem elecSystem)
        {
            return elecSystem.GetStartCircuitNumberBase0Parameter() != null;
        }

        /// <summary>
        /// Returns 0 when the slot parameter is absent; otherwise its AsDouble value through
        /// Math.SquareFeetToSquareMeter.
        /// </summary>
        public static double GetStartCircuitNumberBase0ValueInSquareMeters(this ElectricalSystem elecSystem)
        {
            double dValue = 0;
            var param = elecSystem.GetStartCircuitNumberBase0Parameter();
            if (param != null)
            {
                dValue = Math.SquareFeetToSquareMeter(param.AsDouble());
            }

            return dValue;
        }

        #endregion

        #region =====> 3Phases Start Circuit Number Base0 <=====

        /// <summary>
        /// The phase prefix chooses the BuiltInParameter through StartCircuitBaseZeroParameterName
        /// before the lookup.
        /// </summary>
        public static Parameter GetStartCircuitNumberBase0Parameter(this ElectricalSystem elecSystem, EPhases prefix)
        {
            BuiltInParameter builtInParameter = prefix.StartCircuitBaseZeroParameterName();
            return elecSystem.get_Parameter(builtInParameter);
        }

        public static bool HasStartCircuitNumberBase0Parameter(this ElectricalSystem elecSystem, EPhases prefix)
        {
            return elecSystem.GetStartCircuitNumberBase0Parameter(prefix) != null;
        }

        /// <summary>
        /// Same 0 fallback and conversion as the overload without a phase.
        /// </summary>
        public static double GetStartCircuitNumberBase0ValueInSquareMeters(this ElectricalSystem elecSystem, EPhases prefix)
        {
            double dValue = 0;
            var param = elecSystem.GetStartCircuitNumberBase0Parameter(prefix);
            if (param != null)
            {
                dValue = Math.SquareFeetToSquareMeter(param.AsDouble());
            }

            return dValue;
        }

        #endregion

        #region =====> Load Classifications <=====

        /// <summary>
        /// Private lookup of RBS_ELEC_LOAD_CLASSIFICATION; the classification list that drives all
        /// demand-factor methods comes from here.
        /// </summary>
        private static Parameter GetLoadClassificationParameter(this ElectricalSystem elecSystem)
        {
            return elecSystem.get_Parameter(BuiltInParameter.RBS_ELEC_LOAD_CLASSIFICATION);
        }

        public static bool HasLoadClassificationParameter(this ElectricalSystem elecSystem)
        {
            return elecSystem.GetLoadClassificationParameter() != null;
        }

        /// <summary>
        /// Null when the parameter is absent; otherwise the raw semicolon-separated string.
        /// </summary>
        private static string GetLoadClassificationValue(this ElectricalSystem elecSystem)
        {
            string strValue = null;
            var param = elecSystem.GetLoadClassificationParameter();
            if (param != null)
            {
                strValue = param.AsString();
            }
            return strValue;
        }

        /// <summary>
        /// Splits on ";" and drops empty pieces, so "Lighting;Power;" gives two names and ";;"
        /// gives none. Pieces are not trimmed, so "Lighting; Power" yields " Power" with its
        /// leading space, which then fails the exact name matches below.
        /// </summary>
        public static IEnumerable<string> GetLoadClassifications(this ElectricalSystem elecSystem)
        {
            return elecSystem.GetLoadClassificationValue().Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
        }

        #endregion

        #region =====> Demand Factors <=====

        /// <summary>
        /// Is used to calculate the total apparent power in VA.
        /// </summary>
        /// <param name="elecSystem"></param>
        /// <returns></returns>
        public static Dictionary<string, Parameter> GetDemandFactorParameters(this ElectricalSystem elecSystem)
        {
            // Keyed by classification name; the value is the matching demand-factor parameter of
            // this system.
            Dictionary<string, Parameter> oDict = new Dictionary<string, Parameter>();

            // Cast gives a lazy sequence that is enumerated again for each classification by First
            // below.
            IEnumerable<Parameter> parameters = elecSystem.Parameters.Cast<Parameter>();

            // The parameters always suffixed by "Demand Factor"!!!
            elecSystem.GetLoadClassifications()
                      .Select(strLoadClassification => new KeyValuePair<string, Parameter>(strLoadClassification,
                              parameters.First(param => param.Definition.ParameterType == ParameterType.ElectricalDemandFactor &&
                                                        string.Equals(param.Definition.Name, strLoadClassification + " Demand Factor", StringComparison.Ordinal))))
                      .ToList().ForEach(item =>
            {
                // First throws when no parameter of type ElectricalDemandFactor is named exactly
                // "<classification> Demand Factor", and Add throws when the same classification
                // appears twice, so both conditions abort the whole call.
                oDict.Add(item.Key, item.Value);
            });

            return oDict;
        }

        /// <summary>
        /// Keeps the keys of GetDemandFactorParameters and replaces each parameter by its converted
        /// double value.
        /// </summary>
        public static Dictionary<string, double> GetDemandFactorValues_SquareMeters(this ElectricalSystem elecSystem)
        {
            Dictionary<string, double> oDict = new Dictionary<string, double>();

            Dictionary<string, Parameter> parameters = elecSystem.GetDemandFactorParameters();
            foreach (var param in parameters)
            {
                // Each AsDouble value goes through Math.SquareFeetToSquareMeter before it is
                // stored.
                oDict.Add(param.Key, Math.SquareFeetToSquareMeter(param.Value.AsDouble()));
            }

            return oDict;
        }

        /// <summary>
        /// Maps each classification name to the ElectricalDemandFactorDefinition its
        /// ElectricalLoadClassification element points to.
        /// </summary>
        public static Dictionary<string, ElectricalDemandFactorDefinition> GetDemandFactorDefinitions(this ElectricalSystem elecSystem)
        {
            Dictionary<string, ElectricalDemandFactorDefinition> oDict = new Dictionary<string, ElectricalDemandFactorDefinition>();

            List<string> loadClassifications = elecSystem.GetLoadClassifications().ToList();
            // Loads all ElectricalLoadClassification elements of the document once, so the loop
            // below only searches this list.
            List<ElectricalLoadClassification> classifications = elecSystem.Document.GetElements<ElectricalLoadClassification>().ToList();
            foreach (var strLoadClassification in loadClassifications)
            {
                // Matches by exact, case-sensitive name; Guard fails the call when no element has
                // that name.
                var classification = classifications.FirstOrDefault(item => string.Equals(item.Name, strLoadClassification, StringComparison.Ordinal));
                Guard.IsNotNull(classification, "The load classification is missing.");
                // The as-cast yields null if DemandFactorId does not resolve to an
                // ElectricalDemandFactorDefinition, which Guard then rejects.
                var definition = elecSystem.Document.GetElement(classification.DemandFactorId) as ElectricalDemandFactorDefinition;
                Guard.IsNotNull(definition, "The demand factor definition is missing.");
                // As in GetDemandFactorParameters, a classification listed twice makes Add throw.
                oDict.Add(strLoadClassification, definition);
            }

            return oDict;
        }

        /// <summary>
        /// Multiplies each converted demand-factor value by the factor its definition applies to
        /// that value, keyed by classification. Example: a value of 1250 with an applicable factor
        /// of 0.8 stores 1000.
        /// </summary>
        public static Dictionary<string, double> GetDemandFactorResults(this ElectricalSystem elecSystem)
        {
            Dictionary<string, double> oDict = new Dictionary<string, double>();

            Dictionary<string, double> demandFactors = elecSystem.GetDemandFactorValues_SquareMeters();
            Dictionary<string, ElectricalDemandFactorDefinition> definitions = elecSystem.GetDemandFactorDefinitions();

            foreach (var item in demandFactors)
            {
                // The indexer throws KeyNotFoundException if the two dictionaries disagree; both
                // are built from the same classification list, so the keys line up.
                var definition = definitions[item.Key];
                var rule = definition.RuleType;

                // The converted value is both the input to GetApplicableDemandFactor and the
                // number it is multiplied by.
                var result = definition.GetApplicableDemandFactor(item.Value) * item.Value;

                oDict.Add(item.Key, result);
            }

            return oDict;
        }

        /// <summary>
        /// Sums the per-classification results of GetDemandFactorResults.
        /// </summary>
        public static double GetTotalDemandFactorResults(this ElectricalSystem elecSystem)
        {
            var demandFactors = elecSystem.GetDemandFactorResults();
            var values = demandFactors.Select(item => item.Value);
            // Aggregate starts from zero, so a circuit with an empty classification list
            // returns zero.
            var result = values.Aggregate(0.0, (accumulated, item) => accumulated += item);

            return result;
        }
        #endregion

        /// <summary>
        /// Builds a multi-line text: one padded row per parameter, grouped and sorted by name, then
        /// a "Demand Factors:" block with one "factor x value = result" row per classification and
        /// a total row.
        /// </summary>
        public static String GetCircuitToolTip(this ElectricalSystem elecSystem)
        {
            ElectricalSystem system = elecSystem;
            string strResult = string.Empty;

            // Materialised once so the group filters and the exclusion test below all work on the
            // same list.
            var allParams = system.Parameters.Cast<Parameter>().ToList();

            // Groups are picked by substring match on the definition name; each group is sorted by
            // name with the default string comparer.
            List<Parameter> parametersOfSystem = allParams.Where(item => item.Definition.Name.Contains("RBS_ELEC_")).OrderBy(item => item.Definition.Name).ToList();
            List<Parameter> parametersOfCircuit = allParams.Where(item => item.Definition.Name.Contains("RBS_CIRCUIT_")).OrderBy(item => item.Definition.Name).ToList();
            List<Parameter> parametersOfCalculation = allParams.Where(item => item.Definition.Name.Contains("RBS_CALCULATIONS_")).OrderBy(item => item.Definition.Name).ToList();
            Dictionary<string, Parameter> parametersOfDemandFactors = elecSystem.GetDemandFactorParameters();

            // Everything not in the three name groups and not sharing a name with a demand-factor
            // parameter falls into the leading "others" group.
            List<Parameter> parametersOfOthers = allParams.Where(item => !parametersOfSystem.Contains(item) &&
                                                                          !parametersOfCircuit.Contains(item) &&
                                                                          !parametersOfCalculation.Contains(item) &&
                                                                          !parametersOfDemandFactors.Any(kvp => string.Equals(kvp.Value.Definition.Name, item.Definition.Name, StringComparison.Ordinal)))
                                                          .ToList();

            // Output order: others first, then the RBS_ELEC_, RBS_CIRCUIT_ and RBS_CALCULATIONS_
            // groups, then the demand-factor parameters in classification order.
            IEnumerable<Parameter> parameters = parametersOfOthers.Concat(parametersOfSystem)
                                                                  .Concat(parametersOfCircuit)
                                                                  .Concat(parametersOfCalculation)
                                                                  .Concat(parametersOfDemandFactors.Select(item => item.Value))
                                                                  .ToList();

            // Values of these three parameter types are shown after Math.SquareFeetToSquareMeter;
            // all other values are shown as GetValue returns them.
            List<ParameterType> listOfAreaParameterTypes = new List<ParameterType>() { ParameterType.ElectricalDemandFactor, ParameterType.ElectricalPower, ParameterType.ElectricalPotential };

            // Each row carries the definition name, the built-in id (INVALID for non-built-in
            // parameters) and the display value.
            var parameterData = parameters.Select(param => new Tuple<String, BuiltInParameter, object>(param.Definition.Name,
                                                                                                       param.GetBuiltInParameter(),
                                                                                                       listOfAreaParameterTypes.Contains(param.Definition.ParameterType) ? (object)Math.SquareFeetToSquareMeter((double)param.GetValue()) : param.GetValue()))
                                          .ToList();
            // Column widths come from the longest name and the longest built-in enum name. An
            // empty filtered set gives 0, for example when no parameter is built-in.
            int iMaxTextLength = parameterData.Where(item => item.Item1 != null).Select(item => item.Item1.Length).DefaultIfEmpty(0).Max();
            // Example: built-in names of 20 and 27 characters give 27, so that column is padded to
            // 28 and always ends with at least one space.
            int iMaxGuidLength = parameterData.Where(item => item.Item2 != BuiltInParameter.INVALID).Select(item => item.Item2.ToString().Length).DefaultIfEmpty(0).Max();

            // Name and built-in columns are padded to their maximum plus one; a missing name or
            // value becomes an empty string and an INVALID id an empty column.
            IEnumerable<string> strValues = parameterData.Select(item => (item.Item1 ?? "").PadRight(iMaxTextLength + 1) +
                                                                                           (item.Item2 != BuiltInParameter.INVALID ? item.Item2.ToString() : "").PadRight(iMaxGuidLength + 1) +
                                                                                           (item.Item3 ?? ""));

            // Rows are joined by Environment.NewLine, and two more line breaks leave a blank line
            // before the demand block.
            strResult += string.Join(Environment.NewLine, strValues);
            strResult += Environment.NewLine;
            strResult += Environment.NewLine;

            String strDemandResult = "Demand Factors:" + Environment.NewLine;

            // These dictionaries and the loop below rebuild the same demand-factor data again, so
            // the parameter and definition lookups run several times per tooltip.
            Dictionary<string, double> totalResults = elecSystem.GetDemandFactorValues_SquareMeters();
            Dictionary<string, ElectricalDemandFactorDefinition> definitions = elecSystem.GetDemandFactorDefinitions();

            // Keys of GetDemandFactorResults match those of totalResults and definitions, so both
            // indexers find their entries.
            foreach (var item in elecSystem.GetDemandFactorResults())
            {
                // Row layout: classification padded to 40, then three numbers in "0.00" format
                // right-aligned in 10 characters, for example "Lighting … 0.80 x 1250.00 =
                // 1000.00". The factor column is recomputed from the stored value after
                // Math.SquareMeterToSquareFeet.
                strDemandResult += item.Key.PadRight(40) +
                                   " " +
                                   definitions[item.Key].GetApplicableDemandFactor(Math.SquareMeterToSquareFeet(totalResults[item.Key])).ToString("0.00").PadLeft(10) +
                                   " x " +
                                   totalResults[item.Key].ToString("0.00").PadLeft(10) +
                                   " = " +
                                   item.Value.ToString("0.00").PadLeft(10) +
                                   Environment.NewLine;
            }
            // The total row shows the converted RBS_ELEC_SPARE_CIRCUIT_NUMBER_INSTANCE_PARAM value
            // next to the sum from GetTotalDemandFactorResults; spacing is chosen to line up under
            // the columns above.
            strDemandResult += "Total Apparent Value:".PadRight(40) +
                               " " + string.Empty.PadRight(13) +
                               elecSystem.GetEndCircuitNumberValueInSquareMeters().ToString("0.00").PadLeft(10) +
                               "    " +
                               "=" +
                               "   " +
                               elecSystem.GetTotalDemandFactorResults().ToString("0.00").PadLeft(10)
                               ;

            strResult += strDemandResult;

            return strResult;
        }

        /// <summary>
        /// Only systems whose CircuitType is Circuit yield their elements; any other type gives an
        /// empty list.
        /// </summary>
        public static IEnumerable<FamilyInstance> GetFamilyInstancesFromDirectDistributionSystem(this ElectricalSystem system)
        {
            // Cast is lazy, so an element that is not a FamilyInstance throws only when the
            // sequence is enumerated.
            return system.CircuitType == CircuitType.Circuit ? system.Elements.Cast<FamilyInstance>() : new List<FamilyInstance>();
        }

        /// <summary>
        /// Asks the element for its direct distribution systems and tests whether this system's Id
        /// is among them.
        /// </summary>
        public static bool ContainsElementInDirectDistribution(this ElectricalSystem elecSystem, FamilyInstance element)
        {
            var directDistributionSystems = element.GetDirectDistributionSystems();
            var systemIds = directDistributionSystems?.Select(item => item.Id);
            // A null result from GetDirectDistributionSystems counts as "not contained" rather
            // than throwing.
            if (systemIds == null)
            {
                return false;
            }

            return systemIds.Contains(elecSystem.Id);
        }

        /// <summary>
        /// Compares by ElementId, so a different object for the same element still matches; systems
        /// of any other CircuitType return false.
        /// </summary>
        public static bool ContainsDirectDistributionElement(this ElectricalSystem elecSystem, FamilyInstance element)
        {
            if (elecSystem.CircuitType == CircuitType.Circuit)
            {
                // Any stops at the first matching Id.
                return elecSystem.Elements.Cast<Element>().Select(item => item.Id).Any(id => id.Equals(element.Id));
            }
            return false;
        }

        /// <summary>
        /// Same test as ContainsDirectDistributionElement, written as a single expression;
        /// &amp;&amp; skips the element scan for non-Circuit types.
        /// </summary>
        public static bool ContainsDirectDistributionSystemElement(this ElectricalSystem elecSystem, FamilyInstance element)
        {
            // Any returns false for an empty element set, so a circuit with no elements does not
            // count as containing the element.
            bool bDistributionSystemContainsElement = elecSystem.CircuitType == CircuitType.Circuit && elecSystem.Elements.Cast<Element>().Any(item => item.Id.Equals(element.Id));
            return bDistributionSystemContainsElement;
        }

        /// <summary>
        /// Returns the base equipment's panel name through GetPanelName, or an empty string when
        /// the system or its base equipment is null.
        /// </summary>
        [Obsolete()]
        public static String GetChildPanel(this ElectricalSystem elecSystem)
        {
            // Checking the receiver for null lets this be called on a null system reference
            // without throwing.
            if (elecSystem == null || elecSystem.BaseEquipment == null)
            {
                return string.Empty;
            }
            else
            {
                return elecSystem.BaseEquipment.GetPanelName();
            }
        }

        /// <summary>
        /// Wraps the single element in an element set and calls AddToCircuit inside
        /// TransactionHelper.Do.
        /// </summary>
        public static void AddToDirectDistribution(this ElectricalSystem elecSystem, FamilyInstance element, NewTransaction newTransaction)
        {
            TransactionHelper.Do(elecSystem.Document, newTransaction, () => { elecSystem.AddToCircuit(element.ToElementSet()); });
        }

        /// <summary>
        /// True when a ribbon exists, it has an active tab, and that tab's Id equals
        /// Constants.TARGET_TAB_ADDINS; the null checks come first so a missing ribbon returns
        /// false.
        /// </summary>
        private static bool IsTargetTabSelected()
        {
            return ComponentManager.Ribbon != null && ComponentManager.Ribbon.ActiveTab != null && ComponentManager.Ribbon.ActiveTab.Id == Constants.TARGET_TAB_ADDINS;
        }

        /// <summary>
        /// Searches the ribbon tabs for one whose Id matches the composed string and makes the
        /// first match active; with no ribbon or no match nothing changes.
        /// </summary>
        private static void MakeTargetTabActive()
        {
            if (ComponentManager.Ribbon == null)
                return;
            // The Id is composed from the tab and panel name constants in this exact format, so a
            // tab is found only when its Id was built the same way.
            var rtabid = $"CustomCtrl_%CustomCtrl_%{Constants.MELVEMEX_TAB_NAME}%{Constants.MELVEMEX_PANEL_NAME}";
            foreach (var tab in ComponentManager.Ribbon.Tabs)
            {
                if (tab.Id != rtabid)
                    continue;
                ComponentManager.Ribbon.ActiveTab = tab;
                break;
            }
        }

        /// <summary>
        /// Single-element convenience overload that forwards a one-item list to the list overload.
        /// </summary>
        public static void RemoveFromDirectDistribution(this ElectricalSystem elecSystem, FamilyInstance element, NewTransaction newTransaction)
        {
            elecSystem.RemoveFromDirectDistribution(new List<FamilyInstance>(1) { element }, newTransaction);
        }

        /// <summary>
        /// Removes the listed elements from the circuit in one call, inside TransactionHelper.Do
        /// with a failures preprocessor attached.
        /// </summary>
        public static void RemoveFromDirectDistribution(this ElectricalSystem elecSystem, List<FamilyInstance> list, NewTransaction newTransaction)
        {
            // The tab switch happens before the transaction and only when IsTargetTabSelected
            // returns true.
            if (IsTargetTabSelected())
                MakeTargetTabActive();
            // The preprocessor is constructed with the single failure id
            // AllElementsRemovedFromCircuitGroup; it is passed to TransactionHelper.Do along with
            // the removal.
            IFailuresPreprocessor oElementChangedEventsSuspendingHandler = new ElementChangedEventsSuspendingFailuresPreprocessor(new FailureDefinitionId[] { BuiltInFailures.ConnectorFailures.AllElementsRemovedFromCircuitGroup });
            TransactionHelper.Do(elecSystem.Document, newTransaction, oElementChangedEventsSuspendingHandler, () => { elecSystem.RemoveFromCircuit(list.ToElementSet()); });
        }

        /// <summary>
        /// Chooses the text for a circuit parameter from the requested CircuitNameType; any value
        /// not matched below falls back to GetPanelname.
        /// </summary>
        public static String ComputeValueToCircuitParameter(this ElectricalSystem elecSystem, CircuitNameType cntypeCircuitName)
        {
            // CircuitNumber returns GetPanelname, which reads RBS_ELEC_RATED_CAPACITY.
            if (CircuitNameType.CircuitNumber == cntypeCircuitName)
            {
                return elecSystem.GetPanelname();
            }
            // CircuitName returns the shared Circuit_Name value, which may be null.
            if (CircuitNameType.CircuitName == cntypeCircuitName)
            {
                return elecSystem.GetCircuitNameSharedValue();
            }
            // Joins shared name, splitter character and panel name value; a null name concatenates
            // as empty, so the result then starts with the splitter.
            if (CircuitNameType.CircuitNameAndNumber == cntypeCircuitName)
            {
                string strNameValue = elecSystem.GetCircuitNameSharedValue();
                char cDevider = UserFriendlyCircuitValueComposer.Const_CircuitSplitter;
                return strNameValue + cDevider + elecSystem.GetPanelname();
            }
            return elecSystem.GetPanelname();
        }

        /// <summary>
        /// Calls SelectPanel and, for a Revit ApplicationException with an empty message, works out
        /// a more specific EStabiException to throw instead.
        /// </summary>
        public static void SelectPanels(this ElectricalSystem elecSystem, FamilyInstance panelFamilyInstance)
        {
            try
            {
                elecSystem.SelectPanel(panelFamilyInstance);
            }
            catch (Autodesk.Revit.Exceptions.ApplicationException ex)
            {
                // Exceptions that already carry a message are rethrown unchanged; only empty
                // messages go through the checks below.
                if (!string.IsNullOrEmpty(ex.Message))
                    throw;

                // The checks run in order: branch capacity, then missing branch positions on a
                // panelboard, then a design option mismatch, and the first that applies decides
                // the error code.
                var panelBranchesParam = elecSystem.GetBranchesMaxQty();
                int panelMax = elecSystem.GetStartCircuitNumberValue();
                var panelModeling = new Panel(panelFamilyInstance);
                // A null branch maximum, or a Panel model that reports the count as not feasible,
                // yields EC_PANEL_BRANCHESQTY with the circuit number, panel name, maximum and
                // branch value.
                if (panelBranchesParam == null || !panelModeling.isFeasible(panelBranchesParam.Value, panelMax))
                {
                    throw new EStabiException(ex, BC_Statics.EC_PANEL_BRANCHESQTY, elecSystem.CircuitNumber, panelFamilyInstance.Name, panelMax, panelBranchesParam);
                }
                else if (panelFamilyInstance.Symbol.Family.GetPartType() == Autodesk.Revit.DB.PartType.PanelBoard
                          && panelModeling.FamilyInstancePanel.GetBranchPositionsParameter().IsNullOrInvalid())
                {
                    // Uses the same error code, but names the ELEC_BRANCH_POSITIONS label instead
                    // of the numbers when a panelboard lacks valid branch positions.
                    throw new EStabiException(ex, BC_Statics.EC_PANEL_BRANCHESQTY, elecSystem.CircuitNumber, panelFamilyInstance.Name, LabelUtils.GetLabelFor(BuiltInParameter.ELEC_BRANCH_POSITIONS));
                }
                else
                {
                    // Design options are compared with ElementEqualityComparer; missing options
                    // are reported as empty names in the message.
                    if (new ElementEqualityComparer<DesignOption>().Equals(panelFamilyInstance.DesignOption, elecSystem.DesignOption) == false)
                    {
                        var csystemdo = elecSystem.DesignOption != null ? elecSystem.DesignOption.Name : string.Empty;
                        var cpaneldo = panelFamilyInstance.DesignOption != null ? panelFamilyInstance.DesignOption.Name : string.Empty;
                        throw new EStabiException(ex, BC_Statics.EC_CIRCUIT_ASSIGNMENT_DESIGN_OPTION, elecSystem.CircuitNumber, elecSystem.LoadName, panelFamilyInstance.Name, csystemdo, cpaneldo);
                    }
                    // With no specific cause found, a general EC_CIRCUIT_ASSIGNMENT error wraps
                    // the original exception.
                    throw new EStabiException(ex, BC_Statics.EC_CIRCUIT_ASSIGNMENT, elecSystem.CircuitNumber, elecSystem.LoadName, panelFamilyInstance.Name);
                }
            }
        }

        /// <summary>
        /// Builds the system from a single-element list through ElectricalSystemFactory; it has no
        /// transaction handling of its own, so the public overload wraps it.
        /// </summary>
        private static ElectricalSystem Create(Document document, FamilyInstance familyInstance, ElectricalSystemType electricalSystemType)
        {
            var elecSystem = ElectricalSystemFactory.Create(document, new List<Element>(1) { familyInstance }, electricalSystemType);
            return elecSystem;
        }

        /// <summary>
        /// Runs creation inside TransactionHelper.Do with the given failures preprocessor and
        /// returns the system only when it still reports IsValid.
        /// </summary>
        public static ElectricalSystem Create(Document document, FamilyInstance familyInstance,
            ElectricalSystemType electricalSystemType, NewTransaction newTransaction,
            IFailuresPreprocessor iFailuresPreprocessor)
        {
            var electricalSystem = TransactionHelper.Do(document, newTransaction, iFailuresPreprocessor,
                () => Create(document, familyInstance, electricalSystemType));
            // Both a null result and IsValid() returning false give null, because null != true and
            // false != true.
            return electricalSystem?.IsValid() != true ? null : electricalSystem;
        }

        /// <summary>
        /// Creates the system with ElectricalSystemType.NurseCall and no failures preprocessor.
        /// </summary>
        public static ElectricalSystem CreateDirectDistribution(Document document, FamilyInstance familyInstance, NewTransaction newTransaction)
        {
            return Create(document, familyInstance, ElectricalSystemType.NurseCall, newTransaction, null);
        }

        /// <summary>
        /// Same as the previous overload, but passes the caller's failures preprocessor on to the
        /// transaction.
        /// </summary>
        public static ElectricalSystem CreateDirectDistribution(Document document, FamilyInstance familyInstance, NewTransaction newTransaction, IFailuresPreprocessor iFailuresPreprocessor)
        {
            return Create(document, familyInstance, ElectricalSystemType.NurseCall, newTransaction, iFailuresPreprocessor);
        }
    }
}
