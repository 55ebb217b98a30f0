/*
 * Extension methods on FamilyInstance read and write electrical, size, rotation and placement
 * values kept in parameters. The parameters are found either as shared parameters through
 * GetSharedParameter or by fixed built-in ids. Most values follow one shape: GetParameterX finds
 * the Parameter and HasX tests it for null. GetX returns null, an invalid id or false when the
 * parameter is absent, converting units where needed. SetX writes inside TransactionHelper.Do
 * after Check.NotNull on the parameter. Other methods parse the electrical data text, split
 * electrical systems into supplied and connected ones, and derive levels, elevations and
 * transforms.
 */
namespace DorriZo.Checker
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    using Autodesk.Revit.DB;
    using Autodesk.Revit.DB.Electrical;
    using Autodesk.Revit.DB.Mechanical;

    using Melvemex.Shared.StabiCAD.TransferLayer.ElectroSystem;
    using Melvemex.MiriNor.Shared.Revit.BL.General;
    using Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem;

    using Math = Melvemex.MiriNor.Shared.Revit.BL.Platform.Math;
    using LevelFinder = FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.ElevationLevels;

    public static class ElectroFamilyInstanceExtensions
    {
        /// <summary>
        /// Built-in parameter ids stored as casts of raw values. get_Parameter with one of these
        /// ids returns null on an instance that lacks that parameter, and the HasX methods below
        /// rely on that null to report absence.
        /// </summary>
        private const BuiltInParameter CircuitPanelParameter = (BuiltInParameter)(-1140104);

        private const BuiltInParameter LoadNameParameter = (BuiltInParameter)(-1140103);

        private const BuiltInParameter EquipmentNameParameter = (BuiltInParameter)(-1140078);

        private const BuiltInParameter DistributionSystemParameter = (BuiltInParameter)(-1140064);

        private const BuiltInParameter SupplyPanelParameter = (BuiltInParameter)(-1140088);

        private const BuiltInParameter ElectricalDataParameter = (BuiltInParameter)(-1114241);

        private const BuiltInParameter ReferenceLevelParameter = (BuiltInParameter)(-1002008);

        /// <summary>
        /// The elevation and offset ids are read only by SetBaseOffset, which writes whichever of
        /// the two parameters is present and writable.
        /// </summary>
        private const BuiltInParameter ElevationParameter = (BuiltInParameter)(-1001360);

        private const BuiltInParameter OffsetParameter = (BuiltInParameter)(-1001364);

        /// <summary>
        /// The parameter is looked up by name, with the name taken from FeatureProvider.
        /// LookupParameter returns null when the instance has no parameter of that name, which
        /// HasFamilyVersion turns into false.
        /// </summary>
        public static Parameter GetParameterFamilyVersion(this FamilyInstance a)
        {
            return a.LookupParameter(FeatureProvider.Get(200046));
        }

        public static bool HasFamilyVersion(this FamilyInstance a)
        {
            return GetParameterFamilyVersion(a) != null;
        }

        /// <summary>
        /// Returns null both when the parameter is missing and when it holds no string. An empty
        /// string can also come back, and GetFamilyVersion treats both cases as having no version.
        /// </summary>
        public static string GetFamilyVersionText(this FamilyInstance a)
        {
            string result = null;
            Parameter parameter = GetParameterFamilyVersion(a);
            if (parameter != null)
            {
                result = parameter.AsString();
            }

            return result;
        }

        /// <summary>
        /// Check.NotNull runs inside the transaction delegate, so a family without the version
        /// parameter is rejected there. The value is written only when it differs ordinally from
        /// the current string, so setting the same text again leaves the parameter untouched.
        /// </summary>
        public static void SetFamilyVersion(this FamilyInstance a, string version, NewTransaction trans)
        {
            TransactionHelper.Do(
                a.Document,
                trans,
                delegate
                    {
                        Parameter parameter = a.GetParameterFamilyVersion();
                        Check.NotNull(parameter, FeatureProvider.Get(218912));
                        if (!string.Equals(parameter.AsString(), version))
                        {
                            parameter.Set(version);
                        }
                    });
        }

        /// <summary>
        /// Two text forms are accepted, one with dots and one made only of digits. Null or empty
        /// text returns null, as does digit text that cannot be split into three integers.
        /// </summary>
        public static Version GetFamilyVersion(this FamilyInstance a)
        {
            Version result = null;
            string value = a.GetFamilyVersionText();
            if (!string.IsNullOrEmpty(value))
            {
                // Any dot sends the whole text to the Version constructor, so "2.1.3" becomes
                // 2.1.3. Text that the constructor cannot parse makes it throw instead of
                // returning null.
                if (value.Contains('.'))
                {
                    result = new Version(value);
                }
                else
                {
                    // The text is read from the right: the last two characters become the build
                    // part, the two before them the minor part, and up to two before those the
                    // major part. For "230415", start = 0 and length = 2, giving v = "23", m =
                    // "04", d = "15" and the version 23.4.15. For "30415", start clamps to 0 and v
                    // = "3". For "20230415", start = 2, so the leading "20" is ignored. Four
                    // characters or fewer leave v empty, so TryParse fails and null is returned.
                    int start = System.Math.Max(value.Length - 6, 0);
                    int length = value.Length - 4 - start;
                    string v = value.Length >= 5 ? value.Substring(start, length) : string.Empty;
                    string m = value.Length >= 4 ? value.Substring(value.Length - 4, 2) : string.Empty;
                    string d = value.Length >= 2 ? value.Substring(value.Length - 2, 2) : string.Empty;

                    // All three parts must parse, so text such as "23ab15" fails on m and returns
                    // null rather than a partial version.
                    if (int.TryParse(v, out int vv) && int.TryParse(m, out int vm) && int.TryParse(d, out int vd))
                    {
                        result = new Version(vv, vm, vd);
                    }
                }
            }

            return result;
        }

        [Obsolete]
        public static Parameter GetParameterCircuit(this FamilyInstance a)
        {
            return a.GetSharedParameter(SharedParameterList.CIRCUIT);
        }

        [Obsolete]
        public static bool HasCircuit(this FamilyInstance a)
        {
            return GetParameterCircuit(a) != null;
        }

        /// <summary>
        /// Unlike the non-obsolete string getters, this trims the result when it is non-empty. Null
        /// and "" pass through unchanged.
        /// </summary>
        [Obsolete]
        public static string GetCircuit(this FamilyInstance a)
        {
            string result = null;
            Parameter parameter = a.GetParameterCircuit();
            if (parameter != null)
            {
                result = parameter.AsString();
                result = string.IsNullOrEmpty(result) ? result : result.Trim();
            }

            return result;
        }

        public static Parameter GetParameterElectricalSystemName(this FamilyInstance a)
        {
            return a.GetSharedParameter(SharedParameterList.Electrical_System_Name);
        }

        public static bool HasElectricalSystemName(this FamilyInstance a)
        {
            return a.GetParameterElectricalSystemName() != null;
        }

        /// <summary>
        /// Returns the raw string without trimming. The result is null when the parameter is
        /// missing or holds no value.
        /// </summary>
        public static string GetElectricalSystemName(this FamilyInstance a)
        {
            string result = null;
            Parameter parameter = a.GetParameterElectricalSystemName();
            if (parameter != null)
            {
                result = parameter.AsString();
            }

            return result;
        }

        /// <summary>
        /// Writes only when the new name differs ordinally from the stored one, so repeated calls
        /// with the same name make no parameter change. Check.NotNull inside the delegate rejects
        /// instances that lack the parameter.
        /// </summary>
        public static void SetElectricalSystemName(this FamilyInstance a, string name, NewTransaction trans)
        {
            TransactionHelper.Do(a.Document, trans, delegate
                {
                    Parameter parameter = a.GetParameterElectricalSystemName();
                    Check.NotNull(parameter, FeatureProvider.Get(218948));
                    if (!string.Equals(parameter.AsString(), name))
                    {
                        parameter.Set(name);
                    }
                });
        }

        public static Parameter GetParameterSubcircuit(this FamilyInstance a)
        {
            return a.GetSharedParameter(SharedParameterList.SUBCIRCUIT);
        }

        public static bool HasSubcircuit(this FamilyInstance a)
        {
            return a.GetParameterSubcircuit() != null;
        }

        public static string GetSubcircuit(this FamilyInstance a)
        {
            string result = null;
            Parameter parameter = a.GetParameterSubcircuit();
            if (parameter != null)
            {
                result = parameter.AsString();
            }

            return result;
        }

        /// <summary>
        /// Follows the same compare-then-write pattern as SetElectricalSystemName, applied to the
        /// subcircuit shared parameter.
        /// </summary>
        public static void SetSubcircuit(this FamilyInstance a, string name, NewTransaction trans)
        {
            TransactionHelper.Do(a.Document, trans, 
                delegate
                    {
                        Parameter parameter = a.GetParameterSubcircuit();
                        Check.NotNull(parameter, FeatureProvider.Get(219010));
                        if (!string.Equals(parameter.AsString(), name))
                        {
                            parameter.Set(name);
                        }
                    });
        }

        [Obsolete]
        public static Parameter GetParameterPanel(this FamilyInstance a)
        {
            return a.GetSharedParameter(SharedParameterList.PANEL);
        }

        [Obsolete]
        public static bool HasPanel(this FamilyInstance a)
        {
            return GetParameterPanel(a) != null;
        }

        /// <summary>
        /// Like GetCircuit, GetPanel and GetPanelName trim non-empty values and pass null or ""
        /// through as they are.
        /// </summary>
        [Obsolete]
        public static string GetPanel(this FamilyInstance a)
        {
            string result = null;
            Parameter parameter = a.GetParameterPanel();
            if (parameter != null)
            {
                result = parameter.AsString();
                result = string.IsNullOrEmpty(result) ? result : result.Trim();
            }

            return result;
        }

        [Obsolete]
        public static Parameter GetParameterPanelName(this FamilyInstance a)
        {
            return a.GetSharedParameter(SharedParameterList.PANELNAME);
        }

        [Obsolete]
        public static bool HasPanelName(this FamilyInstance a)
        {
            return GetParameterPanelName(a) != null;
        }

        [Obsolete]
        public static string GetPanelName(this FamilyInstance a)
        {
            string result = null;
            Parameter parameter = a.GetParameterPanelName();
            if (parameter != null)
            {
                result = parameter.AsString();
                result = string.IsNullOrEmpty(result) ? result : result.Trim();
            }

            return result;
        }

        public static bool HasCircuitPanel(this FamilyInstance a)
        {
            return a.GetParameterCircuitPanel() != null;
        }

        /// <summary>
        /// Circuit panel, load name, equipment name, distribution system, supply panel, electrical
        /// data and reference level are read by built-in id through get_Parameter, not through
        /// GetSharedParameter.
        /// </summary>
        public static Parameter GetParameterCircuitPanel(this FamilyInstance a)
        {
            return a.get_Parameter(CircuitPanelParameter);
        }

        public static string GetCircuitPanel(this FamilyInstance a)
        {
            string result = null;
            Parameter parameter = a.GetParameterCircuitPanel();
            if (parameter != null)
            {
                result = parameter.AsString();
            }

            return result;
        }

        public static bool HasLoadName(this FamilyInstance a)
        {
            return a.GetParameterLoadName() != null;
        }

        public static Parameter GetParameterLoadName(this FamilyInstance a)
        {
            return a.get_Parameter(LoadNameParameter);
        }

        public static string GetLoadName(this FamilyInstance a)
        {
            string result = null;
            Parameter parameter = a.GetParameterLoadName();
            if (parameter != null)
            {
                result = parameter.AsString();
            }

            return result;
        }

        /// <summary>
        /// Unlike SetSubcircuit, this writes the value on every call without first comparing it to
        /// the stored string.
        /// </summary>
        public static void SetLoadName(this FamilyInstance a, string name, NewTransaction trans)
        {
            TransactionHelper.Do(a.Document, trans, delegate
                {
                    Parameter parameter = a.GetParameterLoadName();
                    Check.NotNull(parameter, FeatureProvider.Get(218684));
                    parameter.Set(name);
                });
        }

        public static bool HasEquipmentName(this FamilyInstance a)
        {
            return a.GetParameterEquipmentName() != null;
        }

        public static Parameter GetParameterEquipmentName(this FamilyInstance a)
        {
            return a.get_Parameter(EquipmentNameParameter);
        }

        public static string GetEquipmentName(this FamilyInstance a)
        {
            string result = null;
            Parameter parameter = a.GetParameterEquipmentName();
            if (parameter != null)
            {
                result = parameter.AsString();
            }

            return result;
        }

        /// <summary>
        /// Transaction-free core shared by both public overloads. Those overloads differ only in
        /// whether an IFailuresPreprocessor is handed to TransactionHelper.Do along with trans.
        /// </summary>
        private static void SetEquipmentName(this FamilyInstance a, string name)
        {
            Parameter parameter = a.GetParameterEquipmentName();
            Check.NotNull(parameter, FeatureProvider.Get(205524));
            parameter.Set(name);
        }

        public static void SetEquipmentName(this FamilyInstance a, string name, NewTransaction trans)
        {
            TransactionHelper.Do(a.Document, trans, delegate { a.SetEquipmentName(name); });
        }

        public static void SetEquipmentName(this FamilyInstance a, string name, NewTransaction trans, IFailuresPreprocessor preprocessor)
        {
            TransactionHelper.Do(a.Document, trans, preprocessor, delegate { a.SetEquipmentName(name); });
        }

        public static Parameter GetParameterPower(this FamilyInstance a)
        {
            return a.GetSharedParameter(SharedParameterList.Power);
        }

        public static bool HasPower(this FamilyInstance a)
        {
            return a.GetParameterPower() != null;
        }

        /// <summary>
        /// The stored double is passed through Math.SquareFeetToSquareMeter before it is returned.
        /// SetPower applies the inverse, Math.SquareMeterToSquareFeet, before writing, so a value
        /// set through SetPower reads back through GetPower apart from floating-point rounding.
        /// </summary>
        public static double? GetPower(this FamilyInstance a)
        {
            double? result = null;
            Parameter parameter = a.GetParameterPower();
            if (parameter != null)
            {
                result = parameter.AsDouble();
                result = Math.SquareFeetToSquareMeter(result.Value);
            }

            return result;
        }

        internal static void SetPower(
            this FamilyInstance a, 
            double value,
            NewTransaction trans)
        {
            // The conversion happens before the delegate is built, so the closure captures the
            // already converted value.
            value = Math.SquareMeterToSquareFeet(value);
            TransactionHelper.Do(a.Document, trans, delegate
            {
                Parameter parameter = a.GetParameterPower();
                Check.NotNull(parameter, FeatureProvider.Get(219052));
                parameter.Set(value);
            });
        }

        /// <summary>
        /// Only the three per-phase parameters Power_L1, Power_L2 and Power_L3 are accepted.
        /// Check.True rejects any other shared parameter, including the total Power parameter,
        /// which has its own overload.
        /// </summary>
        public static Parameter GetParameterPower(this FamilyInstance a, SharedParameter power)
        {
            Check.True(
                SharedParameterList.Power_L1 == power 
                || SharedParameterList.Power_L2 == power 
                || SharedParameterList.Power_L3 == power);
            return a.GetSharedParameter(power);
        }

        public static bool HasPower(this FamilyInstance a, SharedParameter power)
        {
            return a.GetParameterPower(power) != null;
        }

        public static double? GetPower(this FamilyInstance a, SharedParameter power)
        {
            double? result = null;
            Parameter parameter = a.GetParameterPower(power);
            if (parameter != null)
            {
                result = parameter.AsDouble();
                result = Math.SquareFeetToSquareMeter(result.Value);
            }

            return result;
        }

        /// <summary>
        /// Per-phase counterpart of SetPower. It uses the same unit conversion before the delegate
        /// and the same Check.NotNull key as the total-power setter.
        /// </summary>
        internal static void SetPower(
            this FamilyInstance a,
            SharedParameter power,
            double value,
            NewTransaction trans)
        {
            value = Math.SquareMeterToSquareFeet(value);
            TransactionHelper.Do(
                a.Document,
                trans,
                delegate
                    {
                        Parameter parameter = a.GetParameterPower(power);
                        Check.NotNull(parameter, FeatureProvider.Get(219052));
                        parameter.Set(value);
                    });
        }

        /// <summary>
        /// The phase count comes from which power parameters the family has and whether the total
        /// Power is read-only. A writable total with no per-phase parameters gives 1. A read-only
        /// total with all three per-phase parameters gives 3. A read-only total without phases, a
        /// writable total with all three phases, a missing total, or only some of the three phases
        /// each throw EStabiException with its own code, so the only return values are 1 and 3.
        /// </summary>
        public static int GetNumberOfPhases(this FamilyInstance a)
        {
            int result = -1;
            EPhaseDistribution[] elecPhases = new[]
                                                  {
                                                      EPhaseDistribution.L1,
                                                      EPhaseDistribution.L2,
                                                      EPhaseDistribution.L3
                                                  };
            // Each branch re-reads the parameters through HasPower and GetParameterPower. Because
            // && short-circuits, IsReadOnly is only read after HasPower has shown the total
            // parameter is not null.
            if (a.HasPower()
                && !a.GetParameterPower().IsReadOnly
                && elecPhases.All(phase => !a.HasPower(SwiRaCSharedParameterList.GetPhasePower(phase))))
            {
                result = 1;
            }
            else if (a.HasPower()
                && a.GetParameterPower().IsReadOnly
                && elecPhases.All(phase => a.HasPower(SwiRaCSharedParameterList.GetPhasePower(phase))))
            {
                result = 3;
            }
            else if (a.HasPower()
                     && a.GetParameterPower().IsReadOnly
                     && elecPhases.All(phase => !a.HasPower(SwiRaCSharedParameterList.GetPhasePower(phase))))
            {
                throw new Melvemex.Shared.General.Exceptions.EStabiException(1381368410, new object[] { a.Symbol.Family.Name });
            }
            else if (a.HasPower()
                     && !a.GetParameterPower().IsReadOnly
                     && elecPhases.All(phase => a.HasPower(SwiRaCSharedParameterList.GetPhasePower(phase))))
            {
                throw new Melvemex.Shared.General.Exceptions.EStabiException(1381368411, new object[] { a.Symbol.Family.Name });
            }
            else
            {
                // Reached when the total Power parameter is missing or when only one or two of L1,
                // L2 and L3 exist. The message arguments carry the ids of all four power
                // parameters and the family name.
                throw new Melvemex.Shared.General.Exceptions.EStabiException(1381368409, new object[] { SharedParameterList.Power.ParameterID, SharedParameterList.Power_L1.ParameterID, SharedParameterList.Power_L2.ParameterID, SharedParameterList.Power_L3.ParameterID, a.Symbol.Family.Name });
            }

            return result;
        }

        public static Parameter GetParameterLoadClassification(this FamilyInstance a)
        {
            return a.GetSharedParameter(SwiRaCSharedParameterList.LoadClassification);
        }

        public static bool HasLoadClassification(this FamilyInstance a)
        {
            return a.GetParameterLoadClassification() != null;
        }

        /// <summary>
        /// Returns InvalidElementId rather than null when the parameter is missing.
        /// GetLoadClassification passes the result to Document.GetElement.
        /// </summary>
        public static ElementId GetLoadClassificationId(this FamilyInstance a)
        {
            ElementId result = ElementId.InvalidElementId;
            Parameter parameter = a.GetParameterLoadClassification();
            if (parameter != null)
            {
                result = parameter.AsElementId();
            }

            return result;
        }

        public static void SetLoadClassificationId(this FamilyInstance a, ElementId id, NewTransaction trans)
        {
            TransactionHelper.Do(a.Document, trans, delegate
                {
                    Parameter parameter = a.GetParameterLoadClassification();
                    Check.NotNull(parameter, FeatureProvider.Get(217556));
                    parameter.Set(id);
                });
        }

        /// <summary>
        /// Document.GetElement returns null for InvalidElementId. The as cast also gives null when
        /// the id points at an element that is not an ElectricalLoadClassification.
        /// </summary>
        public static ElectricalLoadClassification GetLoadClassification(this FamilyInstance a)
        {
            return a.Document.GetElement(a.GetLoadClassificationId()) as ElectricalLoadClassification;
        }

        /// <summary>
        /// classification must not be null, because its Id is read before any parameter check takes
        /// place.
        /// </summary>
        public static void SetLoadClassification(this FamilyInstance a, ElectricalLoadClassification classification, NewTransaction trans)
        {
            a.SetLoadClassificationId(classification.Id, trans);
        }

        public static Parameter GetParameterPowerCode(this FamilyInstance a)
        {
            return a.GetSharedParameter(SharedParameterList.POWERCODE);
        }

        public static bool HasPowerCode(this FamilyInstance a)
        {
            return a.GetParameterPowerCode() != null;
        }

        public static string GetPowerCode(this FamilyInstance a)
        {
            string result = null;
            Parameter parameter = a.GetParameterPowerCode();
            if (parameter != null)
            {
                result = parameter.AsString();
            }

            return result;
        }

        public static void SetPowerCode(this FamilyInstance a, string code, NewTransaction trans)
        {
            TransactionHelper.Do(a.Document, trans, delegate
                {
                    Parameter parameter = a.GetParameterPowerCode();
                    Check.NotNull(parameter, FeatureProvider.Get(219084));
                    parameter.Set(code);
                });
        }

        public static Parameter GetParameterLightFixtureCode(this FamilyInstance a)
        {
            return a.GetSharedParameter(SharedParameterList.LIGHTFIXTURECODE);
        }

        public static bool HasLightFixtureCode(this FamilyInstance a)
        {
            return a.GetParameterLightFixtureCode() != null;
        }

        public static Parameter GetParameterDistributionSystem(this FamilyInstance a)
        {
            return a.get_Parameter(DistributionSystemParameter);
        }

        public static bool HasParameterDistributionSystem(this FamilyInstance a)
        {
            return a.GetParameterDistributionSystem() != null;
        }

        public static ElementId GetDistributionSystemId(this FamilyInstance a)
        {
            ElementId result = ElementId.InvalidElementId;
            Parameter parameter = a.GetParameterDistributionSystem();
            if (parameter != null)
            {
                result = parameter.AsElementId();
            }

            return result;
        }

        /// <summary>
        /// HasParameterDistributionSystem only tests that the parameter exists, while this also
        /// requires the stored id to be set and valid. An instance with an empty distribution
        /// system parameter therefore answers true to the first and false to this one.
        /// </summary>
        public static bool HasDistributionSystem(this FamilyInstance a)
        {
            return !a.GetDistributionSystemId().IsNullOrInvalid();
        }

        public static void SetDistributionSystemId(this FamilyInstance a, ElementId id, NewTransaction trans)
        {
            TransactionHelper.Do(a.Document, trans, delegate
                {
                    Parameter parameter = a.GetParameterDistributionSystem();
                    Check.NotNull(parameter, FeatureProvider.Get(219124));
                    parameter.Set(id);
                });
        }

        public static Parameter GetParameterSupplyPanel(this FamilyInstance a)
        {
            return a.get_Parameter(SupplyPanelParameter);
        }

        /// <summary>
        /// The supply panel has no Has method. This returns InvalidElementId when the parameter is
        /// missing, as the other id getters do.
        /// </summary>
        public static ElementId GetSupplyPanelId(this FamilyInstance a)
        {
            ElementId result = ElementId.InvalidElementId;
            Parameter parameter = a.GetParameterSupplyPanel();
            if (parameter != null)
            {
                result = parameter.AsElementId();
            }

            return result;
        }

        public static Parameter GetParameterElectricalData(this FamilyInstance a)
        {
            return a.get_Parameter(ElectricalDataParameter);
        }

        public static bool HasElectricalData(this FamilyInstance a)
        {
            return a.GetParameterElectricalData() != null;
        }

        public static string GetElectricalData(this FamilyInstance a)
        {
            string result = null;
            Parameter parameter = a.GetParameterElectricalData();
            if (parameter != null)
            {
                result = parameter.AsString();
            }

            return result;
        }

        /// <summary>
        /// Parses the voltage from the electrical data text. One case-insensitive occurrence of a
        /// token from FeatureProvider is cut out of the part before the first '/', and the rest is
        /// split on single spaces. The result is the first word that parses as an invariant-culture
        /// number and is directly followed by a word equal, case-sensitively, to a second looked-up
        /// token. Repeated spaces give empty words that fail to parse, and null is returned when
        /// nothing matches.
        /// </summary>
        public static double? GetVoltage(this FamilyInstance a)
        {
            double? result = null;
            string fabricationNtw = a.GetElectricalData();
            if (!string.IsNullOrEmpty(fabricationNtw) && fabricationNtw.IndexOf('/') >= 0)
            {
                // The electrical data text is expected to carry a "/" before the pole count;
                // text without it reports no voltage.
                int index = fabricationNtw.IndexOf('/');
                string top = fabricationNtw.Substring(0, index);
                // IndexOf finds only the first occurrence, so any later occurrences of the token
                // stay in the text that is split.
                index = top.IndexOf(FeatureProvider.Get(205564), StringComparison.OrdinalIgnoreCase);
                if (index >= 0)
                {
                    top = top.Substring(0, index) + top.Substring(index + FeatureProvider.Get(205564).Length);
                }

                double voltage = 0;
                string[] words = top.Split(new[] { ' ' });
                // The loop stops at Length - 1 because each candidate number is checked together
                // with the word after it, so the last word can never be taken as the voltage.
                for (int i = 0; i < words.Length - 1; i++)
                {
                    if (double.TryParse(words[i], NumberStyles.Number, CultureInfo.InvariantCulture, out voltage) && string.Equals(words[i + 1], FeatureProvider.Get(205582)))
                    {
                        result = voltage;
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Reads exactly one character after the first '/' as the pole count, so "/3" gives 3 and
        /// "/12" gives 1. With no '/', IndexOf returns -1 and the first character of the text is
        /// read instead. A non-digit character yields null.
        /// </summary>
        public static int? GetNumberOfPoles(this FamilyInstance a)
        {
            int? result = null;
            string fabricationNtw = a.GetElectricalData();
            if (!string.IsNullOrEmpty(fabricationNtw))
            {
                int index = fabricationNtw.IndexOf('/');
                string top = fabricationNtw.Substring(index + 1, 1);
                if (int.TryParse(top, NumberStyles.Number, CultureInfo.InvariantCulture, out int value))
                {
                    result = value;
                }
            }

            return result;
        }

        /// <summary>
        /// Takes everything after the first '-', trims spaces and the letters 'V' and 'A' from both
        /// ends, and parses the rest with NumberStyles.Number in the invariant culture. For "... -
        /// 1500 VA" that leaves "1500" and returns 1500. Thousands separators are allowed, so
        /// "1,500 VA" also gives 1500. With no '-', IndexOf returns -1 and the whole text is
        /// trimmed and parsed.
        /// </summary>
        public static double? GetApparentLoad(this FamilyInstance a)
        {
            double? result = null;
            string fabricationNtw = a.GetElectricalData();
            if (!string.IsNullOrEmpty(fabricationNtw))
            {
                int index = fabricationNtw.IndexOf('-');
                string top = fabricationNtw.Substring(index + 1).Trim(' ', 'V', 'A');
                if (double.TryParse(top, NumberStyles.Number, CultureInfo.InvariantCulture, out double value))
                {
                    result = value;
                }
            }

            return result;
        }

        /// <summary>
        /// Wraps the single instance in a new ElementSet holding just that one element.
        /// </summary>
        public static ElementSet ToElementSet(this FamilyInstance a)
        {
            ElementSet result = new ElementSet();
            result.Insert(a);
            return result;
        }

        /// <summary>
        /// Connected systems are the ones the instance belongs to without being their base
        /// equipment, and GetSuppliedElectricalSystems takes the complement, so together they split
        /// MEPModel.ElectricalSystems. A null instance, a null MEPModel or a null system set gives
        /// an empty list. The Where filter is lazy and runs again on every enumeration.
        /// </summary>
        public static IEnumerable<ElectricalSystem> GetConnectedElectricalSystems(this FamilyInstance a)
        {
            return a?.MEPModel?.ElectricalSystems == null
                       ? new List<ElectricalSystem>()
                       : a.MEPModel.ElectricalSystems.Cast<ElectricalSystem>().Where(item => item.BaseEquipment == null || item.BaseEquipment.Id != a.Id);
        }

        public static IEnumerable<ElectricalSystem> GetConnectedElectricalSystems(this FamilyInstance a, ElectricalSystemType type)
        {
            return a.GetConnectedElectricalSystems().Where(item => item.SystemType == type);
        }

        /// <summary>
        /// At most one power circuit is expected, and Check.True enforces that. Count() and
        /// FirstOrDefault() each enumerate the lazy query, so the systems are filtered twice.
        /// </summary>
        public static ElectricalSystem GetPowerCircuit(this FamilyInstance a)
        {
            var result = a.GetConnectedElectricalSystems(ElectricalSystemType.PowerCircuit);
            Check.True(result.Count() <= 1);
            return result.FirstOrDefault();
        }

        /// <summary>
        /// Check.NotNull rejects a null target first. Two circuits match when panel name and
        /// circuit number agree ignoring case, and an instance without a power circuit is never
        /// reported as connected.
        /// </summary>
        public static bool IsConnectedTo(this FamilyInstance a, ElectricalSystem to)
        {
            Check.NotNull(to, FeatureProvider.Get(205588));
            var from = a.GetPowerCircuit();
            return from != null
                   && from.PanelName.Equals(to.PanelName, StringComparison.OrdinalIgnoreCase)
                   && from.CircuitNumber.Equals(to.CircuitNumber, StringComparison.OrdinalIgnoreCase);
        }

        public static Parameter GetParameterRotationU(this FamilyInstance a)
        {
            return a.GetSharedParameter(SharedParameterList.ROTATION_UAXIS);
        }

        public static bool HasRotationU(this FamilyInstance a)
        {
            return a.GetParameterRotationU() != null;
        }

        /// <summary>
        /// Rotation parameters are read with Math.RadianToDegree, and SetRotationU writes with
        /// Math.DegreeToRadian, so a value set in degrees reads back in degrees.
        /// </summary>
        public static double? GetRotationU(this FamilyInstance a)
        {
            double? result = null;
            Parameter parameter = a.GetParameterRotationU();
            if (parameter != null)
            {
                result = parameter.AsDouble();
                result = Math.RadianToDegree(result.Value);
            }

            return result;
        }

        public static void SetRotationU(this FamilyInstance a, double degree, NewTransaction trans)
        {
            TransactionHelper.Do(a.Document, trans, delegate
            {
                Parameter parameter = a.GetParameterRotationU();
                Check.NotNull(parameter, FeatureProvider.Get(219182));
                parameter.Set(Math.DegreeToRadian(degree));
            });
        }

        public static Parameter GetParameterRotationV(this FamilyInstance a)
        {
            return a.GetSharedParameter(SharedParameterList.ROTATION_VAXIS);
        }

        public static bool HasRotationV(this FamilyInstance a)
        {
            return a.GetParameterRotationV() != null;
        }

        /// <summary>
        /// Uses the same radian and degree handling as the U axis, applied to the V-axis shared
        /// parameter.
        /// </summary>
        public static double? GetRotationV(this FamilyInstance a)
        {
            double? result = null;
            Parameter parameter = a.GetParameterRotationV();
            if (parameter != null)
            {
                result = parameter.AsDouble();
                result = Math.RadianToDegree(result.Value);
            }

            return result;
        }

        public static void SetRotationV(this FamilyInstance a, double degree, NewTransaction trans)
        {
            TransactionHelper.Do(a.Document, trans, delegate
            {
                Parameter parameter = a.GetParameterRotationV();
                Check.NotNull(parameter, FeatureProvider.Get(219230));
                parameter.Set(Math.DegreeToRadian(degree));
            });
        }

        public static Parameter GetParameterRotationW(this FamilyInstance a)
        {
            return a.GetSharedParameter(SharedParameterList.ROTATION_WAXIS);
        }

        public static bool HasRotationW(this FamilyInstance a)
        {
            return a.GetParameterRotationW() != null;
        }

        /// <summary>
        /// Uses the same radian and degree handling as the U axis, applied to the W-axis shared
        /// parameter.
        /// </summary>
        public static double? GetRotationW(this FamilyInstance a)
        {
            double? result = null;
            Parameter parameter = a.GetParameterRotationW();
            if (parameter != null)
            {
                result = parameter.AsDouble();
                result = Math.RadianToDegree(result.Value);
            }

            return result;
        }

        public static void SetRotationW(this FamilyInstance a, double degree, NewTransaction trans)
        {
            TransactionHelper.Do(a.Document, trans, delegate
                {
                    Parameter parameter = a.GetParameterRotationW();
                    Check.NotNull(parameter, FeatureProvider.Get(219278));
                    parameter.Set(Math.DegreeToRadian(degree));
                });
        }

        /// <summary>
        /// Families that can be hosted on a face take their base offset from the elevation
        /// parameter, and all others take it from the offset parameter. The read-only flag comes
        /// from whichever parameter was used, so that parameter must exist because IsReadOnly is
        /// read from it directly.
        /// </summary>
        public static void GetBaseOffset(this FamilyInstance a, out double baseOffset, out bool isReadOnlyBaseConstraint)
        {
            baseOffset = 0.0;
            isReadOnlyBaseConstraint = false;
            if (a.Symbol.Family.CanBeHostedOnFace())
            {
                baseOffset = a.GetElevation();
                isReadOnlyBaseConstraint = a.GetParameterElevation().IsReadOnly;
            }
            else
            {
                baseOffset = a.GetOffset();
                isReadOnlyBaseConstraint = a.GetParameterOffset().IsReadOnly;
            }
        }

        /// <summary>
        /// Rounds half away from zero before the int cast, so 12.5 gives 13 and -12.5 gives -13,
        /// where the default banker's rounding would give 12 and -12.
        /// </summary>
        public static void GetBaseOffsetRounded(this FamilyInstance a, out int baseOffsetMm, out bool isReadOnlyBaseConstraint)
        {
            double value = 0.0;
            a.GetBaseOffset(out value, out isReadOnlyBaseConstraint);
            baseOffsetMm = (int)System.Math.Round(value, 0, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// The same value goes to both the elevation and the offset parameter, each only when it is
        /// present and writable, so an instance with both gets both set. The inner setters receive
        /// default(NewTransaction) and are called from inside this delegate.
        /// </summary>
        public static void SetBaseOffset(this FamilyInstance a, double elevation, NewTransaction trans)
        {
            TransactionHelper.Do(a.Document, trans, delegate
            {
                Parameter elevationParameter = a.GetParameter(ElevationParameter);
                Parameter offsetParameter = a.GetParameter(OffsetParameter);
                if (elevationParameter != null && !elevationParameter.IsReadOnly)
                {
                    a.SetElevation(elevation, default(NewTransaction));
                }

                if (offsetParameter != null && !offsetParameter.IsReadOnly)
                {
                    a.SetOffset(elevation, default(NewTransaction));
                }
            });
        }

        public static Parameter GetParameterCascadingPanel(this FamilyInstance a)
        {
            return a.GetSharedParameter(SharedParameterList.CASCADINGPANEL);
        }

        public static bool HasCascadingPanel(this FamilyInstance a)
        {
            return a.GetParameterCascadingPanel() != null;
        }

        public static string GetCascadingPanel(this FamilyInstance a)
        {
            string result = null;
            Parameter parameter = a.GetParameterCascadingPanel();
            if (parameter != null)
            {
                result = parameter.AsString();
                result = string.IsNullOrEmpty(result) ? result : result.Trim();
            }

            return result;
        }

        /// <summary>
        /// Non-empty values are trimmed before writing, matching the trimming in GetCascadingPanel.
        /// Null and "" are written as given.
        /// </summary>
        public static void SetCascadingPanel(this FamilyInstance a, string cascadingPanel, NewTransaction trans)
        {
            TransactionHelper.Do(a.Document, trans, delegate {
                Parameter parameter = a.GetParameterCascadingPanel();
                Check.NotNull(parameter, FeatureProvider.Get(219326));
                var value = string.IsNullOrEmpty(cascadingPanel) ? cascadingPanel : cascadingPanel.Trim();
                parameter.Set(value); });
        }

        public static Parameter GetParameterCascading(this FamilyInstance a)
        {
            return a.GetSharedParameter(SharedParameterList.CASCADING);
        }

        public static bool HasCascading(this FamilyInstance a)
        {
            return a.GetParameterCascading() != null;
        }

        /// <summary>
        /// The flag is stored as an integer: any non-zero value counts as true, and SetCascading
        /// writes 1 or 0. A missing parameter reads as false.
        /// </summary>
        public static bool IsCascading(this FamilyInstance a)
        {
            bool result = false;
            Parameter parameter = a.GetParameterCascading();
            if (parameter != null)
            {
                result = parameter.AsInteger() != 0;
            }

            return result;
        }

        public static void SetCascading(this FamilyInstance a, bool isCascading, NewTransaction trans)
        {
            TransactionHelper.Do(a.Document, trans, delegate {
                Parameter parameter = a.GetParameterCascading();
                Check.NotNull(parameter, FeatureProvider.Get(219376));
                parameter.Set(isCascading ? 1 : 0); });
        }

        public static Parameter GetParameterLength(this FamilyInstance a)
        {
            return a.GetSharedParameter(SwiRaCSharedParameterList.Length);
        }

        public static bool HasLength(this FamilyInstance a)
        {
            return a.GetParameterLength() != null;
        }

        /// <summary>
        /// The value is converted with FeetToMm on read, and SetLength takes millimetres and
        /// converts them with MmToFeet. The width accessors below do the same.
        /// </summary>
        public static double? GetLength(this FamilyInstance a)
        {
            double? result = null;
            Parameter parameter = a.GetParameterLength();
            if (parameter != null)
            {
                result = parameter.AsDouble().FeetToMm();
            }

            return result;
        }

        public static void SetLength(this FamilyInstance a, double lengthMm, NewTransaction trans)
        {
            TransactionHelper.Do(a.Document, trans, delegate
                {
                    Parameter parameter = a.GetParameterLength();
                    Check.NotNull(parameter, FeatureProvider.Get(219416));
                    parameter.Set(lengthMm.MmToFeet());
                });
        }

        public static Parameter GetParameterWidth(this FamilyInstance a)
        {
            return a.GetSharedParameter(SwiRaCSharedParameterList.Width);
        }

        public static bool HasWidth(this FamilyInstance a)
        {
            return a.GetParameterWidth() != null;
        }

        public static double? GetWidth(this FamilyInstance a)
        {
            double? result = null;
            Parameter parameter = a.GetParameterWidth();
            if (parameter != null)
            {
                result = parameter.AsDouble().FeetToMm();
            }

            return result;
        }

        public static void SetWidth(this FamilyInstance a, double widthMm, NewTransaction trans)
        {
            TransactionHelper.Do(a.Document, trans, delegate
                {
                    Parameter parameter = a.GetParameterWidth();
                    Check.NotNull(parameter, FeatureProvider.Get(219474));
                    parameter.Set(widthMm.MmToFeet());
                });
        }

        /// <summary>
        /// Packs length into X and width into Y, with Z always 0. A missing parameter contributes 0
        /// rather than null, so the result is never null.
        /// </summary>
        public static XYZ GetSize(this FamilyInstance a)
        {
            return new XYZ(
                a.HasLength() ? a.GetLength().Value : 0,
                a.HasWidth() ? a.GetWidth().Value : 0,
                0);
        }

        public static Parameter GetParameterAddOns(this FamilyInstance a)
        {
            return a.GetSharedParameter(SharedParameterList.ADDONS);
        }

        public static bool HasAddOns(this FamilyInstance a)
        {
            return a.GetParameterAddOns() != null;
        }

        /// <summary>
        /// Returns the raw string with no trimming, unlike the obsolete and cascading panel
        /// getters.
        /// </summary>
        public static string GetAddOns(this FamilyInstance a)
        {
            string result = null;
            Parameter parameter = a.GetParameterAddOns();
            if (parameter != null)
            {
                result = parameter.AsString();
            }

            return result;
        }

        public static Parameter GetParameterDetailedDescription(this FamilyInstance a)
        {
            return a.GetSharedParameter(SharedParameterList.Detailed_Description);
        }

        public static bool HasDetailedDescription(this FamilyInstance a)
        {
            return a.GetParameterDetailedDescription() != null;
        }

        public static string GetDetailedDescription(this FamilyInstance a)
        {
            string result = null;
            Parameter parameter = a.GetParameterDetailedDescription();
            if (parameter != null)
            {
                result = parameter.AsString();
            }

            return result;
        }

        /// <summary>
        /// Writes unconditionally, without comparing the new text to the stored value first.
        /// </summary>
        public static void SetDetailedDescription(this FamilyInstance a, string detailedDescription, NewTransaction trans)
        {
            TransactionHelper.Do(a.Document, trans, delegate {
                Parameter parameter = a.GetParameterDetailedDescription();
                Check.NotNull(parameter, FeatureProvider.Get(219528));
                parameter.Set(detailedDescription); });
        }

        /// <summary>
        /// Only checks that the parameter exists; its value is not read here.
        /// </summary>
        public static bool HasBusCoding(this FamilyInstance a)
        {
            return a.GetSharedParameter(SharedParameterList.BUS_CODING) != null;
        }

        /// <summary>
        /// Returns true only when the parameter exists, has a value, and Convert.ToBoolean turns
        /// what GetValue returns into true. An unset or missing parameter gives false.
        /// </summary>
        public static bool GetBusDrawRectangle(this FamilyInstance a)
        {
            bool result = false;
            Parameter parameter = a.GetSharedParameter(SharedParameterList.BUS_DRAWRECTANGLE);
            if (parameter != null && parameter.HasValue)
            {
                result = Convert.ToBoolean(parameter.GetValue());
            }

            return result;
        }

        public static Parameter GetParameterReferenceLevel(this FamilyInstance a)
        {
            return a.get_Parameter(ReferenceLevelParameter);
        }

        public static bool HasReferenceLevel(this FamilyInstance a)
        {
            return a.GetParameterReferenceLevel() != null;
        }

        public static ElementId GetReferenceLevelId(this FamilyInstance a)
        {
            var result = ElementId.InvalidElementId;
            var parameter = a.GetParameterReferenceLevel();
            if (parameter != null)
            {
                result = parameter.AsElementId();
            }

            return result;
        }

        public static void SetReferenceLevelId(this FamilyInstance a, ElementId id, NewTransaction trans)
        {
            TransactionHelper.Do(a.Document, trans, delegate
                {
                    Parameter parameter = a.GetParameterReferenceLevel();
                    Check.NotNull(parameter, FeatureProvider.Get(219588));
                    parameter.Set(id);
                });
        }

        public static ConnectorManager GetMepConnectorManager(this FamilyInstance a)
        {
            ConnectorManager result = null;
            try
            {
                // An instance without an MEP model gives a null manager, as does an argument null
                // exception, so callers get an empty connector list.
                result = a.MEPModel?.ConnectorManager;
            }
            catch (Autodesk.Revit.Exceptions.ArgumentNullException)
            {
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Instances without a connector manager yield an empty list rather than null, so
        /// HasPowerConnectors can call Any() on the result directly.
        /// </summary>
        public static List<Connector> GetPowerConnectors(this FamilyInstance a)
        {
            ConnectorManager manager = a.GetMepConnectorManager();
            if (manager == null)
            {
                return new List<Connector>();
            }

            return manager.Get(ElectricalSystemType.PowerCircuit).ToList();
        }

        public static bool HasPowerConnectors(this FamilyInstance a)
        {
            return a.GetPowerConnectors().Any();
        }

        /// <summary>
        /// Both conditions must hold: the instance is in the electrical equipment category and its
        /// family part type counts as a distribution board.
        /// </summary>
        public static bool IsDistributionBoard(this FamilyInstance a)
        {
            return a.Category.Is(BuiltInCategory.OST_ElectricalEquipment)
                   && a.Symbol.Family.GetPartType().IsDistributionBoardType();
        }

        /// <summary>
        /// Hosting, mirroring and host work-plane flip are passed alongside the raw transform.
        /// GetRotationAngle hands the same four inputs to InstanceTransformHelper.GetRotation.
        /// </summary>
        public static Transform GetCorrectedTransform(this FamilyInstance a)
        {
            Check.NotNull(a, FeatureProvider.Get(203352));
            return InstanceTransformHelper.GetCorrectedTransform(a.GetTransform(), a.IsHosted(), a.Mirrored, a.IsWorkPlaneFlippedOnHost());
        }

        /// <summary>
        /// Returns null when the instance has no location point or its point is null. Otherwise it
        /// returns the point converted from feet to millimetres.
        /// </summary>
        public static XYZ GetLocationPointMm(this FamilyInstance a)
        {
            LocationPoint location = a.GetLocationPoint();
            if (location == null)
            {
                return null;
            }

            XYZ point = location.Point;
            if (point == null)
            {
                return null;
            }

            return point.FromFeetToMm();
        }

        /// <summary>
        /// Falls back to the schedule level only when GetLevel returns null.
        /// </summary>
        public static Level GetLevelOrScheduleLevel(this FamilyInstance a)
        {
            Level result = a.GetLevel();
            if (result == null)
            {
                result = a.GetScheduleLevel();
            }

            return result;
        }

        /// <summary>
        /// Uses the host's own level first. For an MEPCurve host without a level, the curve's
        /// ReferenceLevel is used instead. Unhosted instances give null.
        /// </summary>
        public static Level GetHostLevel(this FamilyInstance a)
        {
            Level result = null;
            Element host = a.Host;
            if (host != null)
            {
                result = host.GetLevel();
                if (result == null
                    && host is MEPCurve mEPCurve)
                {
                    result = mEPCurve.ReferenceLevel;
                }
            }

            return result;
        }

        /// <summary>
        /// The level is chosen in order: the instance's own level, then its host's level, then
        /// LevelFinder's LevelBelow for the location Z in millimetres. Check.NotNull fails when
        /// none of the three yields a level. The result is the point's Z minus the level's project
        /// elevation, both in millimetres, so a point at Z = 3500 above a level at 3000 gives 500.
        /// </summary>
        public static double GetElevationAboveLevel(this FamilyInstance a)
        {
            Level level = a.GetLevel();
            if (level == null)
            {
                level = a.GetHostLevel();
            }
            if (level == null)
            {
                LevelFinder levelFinder = new LevelFinder(a.Document, a.GetLocationPointMm().Z);
                level = levelFinder.LevelBelow;
            }
            Check.NotNull(level, FeatureProvider.Get(29534));
            double levelElevation = level.ProjectElevation.FeetToMm();
            return a.GetLocationPointMm().Z - levelElevation;
        }

        public static double GetRotationAngle(this FamilyInstance a)
        {
            return InstanceTransformHelper.GetRotation(a.GetTransform(), a.IsHosted(), a.Mirrored, a.IsWorkPlaneFlippedOnHost());
        }

        /// <summary>
        /// Both bounds are inclusive: one pole with 220 to 240 V is standard, and two or more poles
        /// with 385 to 415 V is standard. So 230 V on 1 pole and 400 V on 3 poles give true, while
        /// 230 V on 3 poles gives false. A missing voltage or pole count gives false, and zero
        /// poles fall into neither branch.
        /// </summary>
        public static bool HasStandardVoltage(this FamilyInstance a)
        {
            bool result = false;
            double? voltage = a.GetVoltage();
            int? phase = a.GetNumberOfPoles();
            if (voltage.HasValue && phase.HasValue)
            {
                if (phase.Value == 1
                    && voltage.Value >= 220.0 && voltage.Value <= 240.0)
                {
                    result = true;
                }
                else if (phase.Value > 1
                    && voltage.Value >= 385.0 && voltage.Value <= 415.0)
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Complement of GetConnectedElectricalSystems: the systems whose base equipment is this
        /// instance, matched by element id. A null instance, model or system set gives an empty
        /// list.
        /// </summary>
        public static IEnumerable<ElectricalSystem> GetSuppliedElectricalSystems(this FamilyInstance a)
        {
            return a?.MEPModel?.ElectricalSystems == null
                       ? new List<ElectricalSystem>()
                       : a.MEPModel.ElectricalSystems.Cast<ElectricalSystem>().Where(item => item.BaseEquipment != null && item.BaseEquipment.Id == a.Id);
        }

        public static IEnumerable<ElectricalSystem> GetSuppliedElectricalSystems(this FamilyInstance a, ElectricalSystemType type)
        {
            return a.GetSuppliedElectricalSystems().Where(item => item.SystemType == type);
        }

        /// <summary>
        /// Runs only for hosted instances that have a schedule level parameter. It writes only when
        /// ElementEqualityComparer finds the host's level differs from the current schedule level.
        /// </summary>
        public static void UpdateScheduleLevelFromHost(this FamilyInstance a, NewTransaction trans)
        {
            Element host = a.Host;
            if (host != null && a.HasParameterScheduleLevel())
            {
                Level level = host.GetLevel();
                if (!new ElementEqualityComparer<Level>().Equals(a.GetScheduleLevel(), level))
                {
                    a.SetScheduleLevel(level, trans);
                }
            }
        }

        /// <summary>
        /// Only families with a non-default hosting behaviour and an elevation parameter are
        /// updated. The elevation is recomputed through GetElevationAboveLevel and written only
        /// when NearlyEqualsTolerance with 0.1 says it differs from the stored value, so small
        /// drifts cause no write.
        /// </summary>
        public static void UpdateElevationAboveLevel(this FamilyInstance a, NewTransaction trans)
        {
            if (a.Symbol.Family.GetFamilyHostingBehavior() != default(FamilyHostingBehavior)
                && a.HasParameterElevation())
            {
                var elevation = a.GetElevationAboveLevel();
                if (!a.GetElevation().NearlyEqualsTolerance(elevation, 0.1))
                {
                    a.SetElevation(elevation, trans);
                }
            }
        }

        /// <summary>
        /// Returns null when the instance has no phase. Otherwise it returns the space the instance
        /// falls in for that phase.
        /// </summary>
        public static Space GetSpaceInPhase(this FamilyInstance a)
        {
            Space result = null;
            Phase phase = a.GetPhase();
            if (phase != null)
            {
                result = a.get_Space(phase);
            }

            return result;
        }

        public static bool IsHosted(this FamilyInstance a)
        {
            return a.Host != null;
        }

        /// <summary>
        /// Unhosted instances always report false, whatever IsWorkPlaneFlipped holds.
        /// </summary>
        public static bool IsWorkPlaneFlippedOnHost(this FamilyInstance a)
        {
            bool result = false;
            if (a.IsHosted())
            {
                result = a.IsWorkPlaneFlipped;
            }

            return result;
        }

        /// <summary>
        /// The instance itself is removed from its dependents before checking. The method returns
        /// true as soon as any other dependent family instance belongs to a family for which
        /// IsSwiRaCFamily holds.
        /// </summary>
        public static bool HasDependentSwiRaCInstances(this FamilyInstance a)
        {
            return a.GetDependentElements()
                .OfType<FamilyInstance>()
                .Where(item => !FamilyInstanceEqualityComparer.Instance.Equals(item, a))
                .Where(item => item.Symbol.Family.IsSwiRaCFamily())
                .Any();
        }
    }
}
