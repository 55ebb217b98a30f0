using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using Melvemex.EL.InterfaceLayer;
using Melvemex.Shared.General.TransferLayer.DictionarySystem;
using Melvemex.Shared.StabiCAD.TransferLayer.ElectroSystem;
using Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem;
using Melvemex.MiriNor.EL.BL.ModelSystem;
using Melvemex.MiriNor.EL.Revit.BL.Shared;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem;
using System.Collections.Generic;
using System.Linq;
using ClassDefinitionCache = DictionaryServices.DictionaryService;
using DTOSymbol = Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem.DTOELSymbol;
using ELRevitBLSharedFilterFactory = FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.ElectroCategoryFilter;
using ELSymbolManager = Melvemex.Revit.Utilities.Cache.SessionCache;
using HoldReturnSelectionFilter = FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.ViewElementSelectionFilter;
namespace Melvemex.MiriNor.EL.Revit.BL.General
{
    // <summary>
    // Stellt das Halten und Rückgeben von Elementen mit spezieller Berücksichtigung von Elektroanlagenkomponenten zur Verfügung.
    // </summary>
    public class ELComponentSelectionFilter : ISelectionFilter
    {
        // <summary>Gibt an, inwieweit später beim Holen von Referenzen die Montagedosen und Blindideckel einbezogen werden.</summary>
        private IncludeFrameMountingBoxOrBlindPlate includeFrameMountingBoxOrBlindPlate;

        // <summary>Stellt den Filter für das Halten und Rückgeben von Elementen zur Verfügung.</summary>
        private HoldReturnSelectionFilter baseFilter;

        // <summary>Instanz eines Composers, um den zusammengesetzten Komponentennamen zu erstellen.</summary>
        private PartNameComposer compositePartNameComposer;

        private PartNameComposer CompositePartNameComposer
        {
            get
            {
                // The composer is created lazily on first use, so filters that include frames and
                // mounting boxes never build one.
                if (compositePartNameComposer == null)
                {
                    compositePartNameComposer = new PartNameComposer();
                }
                return compositePartNameComposer;
            }
        }
        public ELComponentSelectionFilter(IncludeFrameMountingBoxOrBlindPlate includeFrameMBOrBP)
        {
            // Runtime initialisation runs before any field is set, as in every constructor of this
            // file.
            ModuleInitializer.Runtime.Initialize();
            baseFilter = new HoldReturnSelectionFilter();
            includeFrameMountingBoxOrBlindPlate = includeFrameMBOrBP;
        }
        //  <summary>Stellt die Hilfskomponenten für das Filtern zur Vefügung.</summary>
        // <param name="revitView">Die aktuelle Ansicht.</param>
        // <param name="temporaryTransaction">Die für die temporäre Modelländerung notwendige Transaktion.</param>
        public void PrepareFilter(View revitView, NewTransaction temporaryTransaction)
        {
            // Must be called before the filter is used so the base filter has its view and
            // temporary transaction; the transaction is only passed on, not owned here.
            baseFilter.LoadElements(revitView, temporaryTransaction);
        }
        // <summary>Bestimmt, ob ein Element beim Herausgeben von Objekten zulässig ist.</summary>
        // <param name="element">Das zu beurteilende Element.</param>
        public bool AllowElement(Element element)
        {
            // Both flags start false, so any early refusal leaves the method returning false.
            bool result = false;
            bool flag = false;
            // The base filter is asked first; if it refuses, the EL checks are skipped entirely.
            bool flag2 = baseFilter.AllowElement(element);
            if (flag2)
            {
                // The cast may yield null for elements that are not family instances; the next
                // line tests for that.
                FamilyInstance dTOSymbol = (element as FamilyInstance);
                // The && chain short-circuits, so a non-FamilyInstance is rejected before its
                // Symbol is touched and the factory check runs before the symbol check.
                result = (dTOSymbol != null && ELRevitBLSharedFilterFactory.Instance.PassesFilter(element) && ELFamilySymbolChecker.IsELSymbol(dTOSymbol.Symbol));
                if (result)
                {
                    // Frames, mounting boxes and blind plates are recognised by the family name;
                    // with IncludeFrameMountingBoxOrBlindPlate.Yes the name check is skipped.
                    flag = ((includeFrameMountingBoxOrBlindPlate == IncludeFrameMountingBoxOrBlindPlate.Yes) || !CompositePartNameComposer.IsFrameMountingBoxOrBlindPlate(((Element)(dTOSymbol).Symbol.Family).Name));
                }
            }
            // An element passes only if the base filter allows it, it is a family instance that
            // passes the shared filter factory with an EL symbol, and it is not a frame, mounting
            // box or blind plate unless those are explicitly included.
            return flag2 && result && flag;
        }

        // <summary>Bestimmt, ob eine Referenz bei der Objektauswahl erlaubt ist. Hier konkret immer 'false'.</summary>
        // <param name="reference">Die zu beurteilende Referenz.</param>
        public bool AllowReference(Reference reference, XYZ position)
        {
            // Whatever the base filter answers, this always returns false, so no reference is ever
            // pickable; the base filter is still called.
            return (baseFilter.AllowReference(reference, position) && false);
        }
    }
    public static class ELShared
    {
        // <summary>Gibt die Spannung zur übergebenen Phasenverteilung zurück.</summary>
        public static double GetVoltage(int phaseDistribution)
        {
            // Only single-phase (1) and three-phase (3) distribution are known; 1 gives 230 V, 3
            // gives 400 V.
            switch (phaseDistribution)
            {
                case 1: return 230.0;
                case 3: return 400.0;
            }
            // Any other distribution, including 0 or 2, yields 0 V rather than an exception, so
            // callers must treat 0 as unknown.
            return 0.0;
        }

        // <summary>Stellt Techniken und zugeordnete Werte für die ELberechnungShared bereit.</summary>
        public static class Parameters
        {
            // <summary>Identifikation des Name Parameters der Vorlage ExportParameterMaster.</summary>
            public static readonly ParameterIdentification ExportParameterName;

            // <summary>Identifikation des Wert Parameters der Vorlage ExportParameterMaster.</summary>
            public static readonly ParameterIdentification ExportParameterValue;

            // <summary>Identifikation des Wert Parameters der Vorlage ComponentDataMaster.</summary>
            public static readonly ParameterIdentification ComponentDataValue;

            // <summary>Collector Filter Parameter der Typ-Name-Extraktion.</summary>
            public static readonly string TypeNameFilter;

            // <summary>Collector Filter Parameter der Typ-Wert-Extraktion.</summary>
            public static readonly string TypeValueFilter;

            // <summary>Collector Filter Parameter der Instanz-Name-Extraktion.</summary>
            public static readonly string InstanceNameFilter;

            // <summary>Collector Filter Parameter der Instanz-Wert-Extraktion.</summary>
            public static readonly string InstanceValueFilter;

            // <summary>Collector Filter Parameter des Component Data Masters.</summary>
            public static readonly string ComponentDataMasterFilter;
            static Parameters()
            {
                // Runtime initialisation precedes reading the encoded strings used by all fields
                // below.
                ModuleInitializer.Runtime.Initialize();
                ExportParameterName = new ParameterIdentification(EncodedStrings.Default.Get(219642));
                ExportParameterValue = new ParameterIdentification(EncodedStrings.Default.Get(219684));
                ComponentDataValue = new ParameterIdentification(EncodedStrings.Default.Get(219722));
                // The type name filter is built from the export value parameter's name, so
                // ExportParameterValue must be assigned first.
                TypeNameFilter = ExportParameterValue.Name + EncodedStrings.Default.Get(219766);
                // The type value filter extends the type name filter, so this line must follow the
                // previous one.
                TypeValueFilter = TypeNameFilter + EncodedStrings.Default.Get(219788);
                InstanceNameFilter = EncodedStrings.Default.Get(219798);
                InstanceValueFilter = EncodedStrings.Default.Get(219836);
                ComponentDataMasterFilter = EncodedStrings.Default.Get(219870);
            }

            // <summary>Gibt den Phasenparameter der Punktdose für die übergebene Phase zurück.</summary>
            // <param name="phase">Die Phase, für welche der Power-Parameter ermittelt werden soll.</param>
            public static SharedParameter GetPowerParameterByDistribution(EPhaseDistribution phase)
            {
                switch (phase)
                {
                    case EPhaseDistribution.L1: return SharedParameterList.Power_L1;
                    case EPhaseDistribution.L2: return SharedParameterList.Power_L2;
                    case EPhaseDistribution.L3: return SharedParameterList.Power_L3;
                }
                // Phases other than L1 to L3 return null; callers must check for it.
                return null;
            }

            // <summary>Gibt den Phasenparameter der Punktdose für die übergebene Phase zurück.</summary>
            // <param name="phase">Die Phase, für welche der Power-Parameter ermittelt werden soll.</param>
            public static SharedParameter GetPowerParameter(EPhases phase)
            {
                switch (phase)
                {
                    case EPhases.L1: return SharedParameterList.Power_L1;

                    case EPhases.L2: return SharedParameterList.Power_L2;

                    case EPhases.L3: return SharedParameterList.Power_L3;
                }
                // Phases other than L1 to L3 return null; callers must check for it.
                return null;
            }

            // <summary>Gibt den Power-Parameter der Punktdose für die übergebene Phase zurück.</summary>
            // <param name="phase">Die Phase, für welche der Power-Parameter ermittelt werdne soll.</param>
            public static SharedParameter GetPowerParameterByIndex(int phase)
            {
                // The guard rejects indexes outside 1 to 3, so the null return below is reached
                // only if the guard does not throw.
                Guard.Check.InRange(1, 3, phase);
                switch (phase)
                {
                    // Index 1 maps to L1, 2 to L2 and 3 to L3.
                    case 1: return SharedParameterList.Power_L1;

                    case 2: return SharedParameterList.Power_L2;

                    case 3: return SharedParameterList.Power_L3;
                }
                return null;
            }

            // <summary>Gibt den Phasenparameter der Instanz für die übergebene Phase zurück.</summary>
            // <param name="phase">Die Phase, für welche der Power-Parameter ermittelt werden soll.</param>
            public static BuiltInParameter GetPhaseParameter(EPhases phase)
            {
                switch (phase)
                {
                    // The phase, circuit, apparent and true parameter getters each use three
                    // consecutive built-in parameter ids for L1, L2 and L3.
                    case EPhases.L1: return (BuiltInParameter)(-1140053);

                    case EPhases.L2: return (BuiltInParameter)(-1140054);

                    case EPhases.L3: return (BuiltInParameter)(-1140055);
                }
                // Unknown phases give BuiltInParameter.INVALID instead of throwing.
                return BuiltInParameter.INVALID;
            }

            // <summary>Gibt den Phasenparameter der Instanz für die übergebene Phase zurück.</summary>
            // <param name="phase">Die Phase, für welche der Power-Parameter ermittelt werden soll.</param>
            public static BuiltInParameter GetCircuitPhaseParameter(EPhases phase)
            {
                switch (phase)
                {
                    case EPhases.L1: return (BuiltInParameter)(-1140050);

                    case EPhases.L2: return (BuiltInParameter)(-1140051);

                    case EPhases.L3: return (BuiltInParameter)(-1140052);
                }
                // Unknown phases give BuiltInParameter.INVALID instead of throwing.
                return BuiltInParameter.INVALID;
            }

            // <summary>Gibt den Phasenparameter der Instanz für die übergebene Phase zurück.</summary>
            // <param name="phase">Die Phase, für welche der Power-Parameter ermittelt werden soll.</param>
            public static BuiltInParameter GetApparentPhaseParameter(EPhases phase)
            {
                switch (phase)
                {
                    case EPhases.L1: return (BuiltInParameter)(-1140005);

                    case EPhases.L2: return (BuiltInParameter)(-1140006);

                    case EPhases.L3: return (BuiltInParameter)(-1140007);
                }
                // Unknown phases give BuiltInParameter.INVALID instead of throwing.
                return BuiltInParameter.INVALID;
            }

            // <summary>Gibt den Phasenparameter der Instanz für die übergebene Phase zurück.</summary>
            // <param name="phase">Die Phase, für welche der Power-Parameter ermittelt werden soll.</param>
            public static BuiltInParameter GetTruePhaseParameter(EPhases phase)
            {
                switch (phase)
                {
                    case EPhases.L1: return (BuiltInParameter)(-1140011);

                    case EPhases.L2: return (BuiltInParameter)(-1140012);

                    case EPhases.L3: return (BuiltInParameter)(-1140013);
                }
                // Unknown phases give BuiltInParameter.INVALID instead of throwing.
                return BuiltInParameter.INVALID;
            }
        }

        // <summary>Stellt Konstanten zur Verfügung.</summary>
        public static class Constants
        {
            // <summary>Gibt den Namen des Description-Parameters des Typs zurück.</summary>
            public static string DESCRIPTION
            {
                get
                {
                    // The name is read anew on every access, not cached.
                    return ELConstant.Description.Get();
                }
            }
        }

        // <summary>Stellt Methoden zur Ermittlung von Punktdosen, Schaltern, Steckdosen, etc. als Liste zur Verfügung.
        // </summary>
        public static class SymbolTypes
        {
            // <summary>Liefert, ob die Punktdose ein Feldverteiler ist.</summary>
            // <param name="scSymbolName">Name des MiriNor-Symbols.</param>
            public static bool IsFieldDistributor(string scSymbolName)
            {
                // Matching is exact and case sensitive; a null symbol name gives false.
                return (EncodedStrings.Default.Get(184456).Equals(scSymbolName) || EncodedStrings.Default.Get(192990).Equals(scSymbolName) || EncodedStrings.Default.Get(184532).Equals(scSymbolName) || EncodedStrings.Default.Get(197642).Equals(scSymbolName));
            }

            // <summary>Gibt Informationen wieder, ob das übergebene Symbol eine Steckdose ist.</summary>
            // <param name="scSymbolName">Name des MiriNor-Symbols.</param>
            public static bool IsSocketOrSwitch(string scSymbolName)
            {
                // The socket-or-switch list contains every entry of the switch list and of the
                // socket list; some entries appear in both, so a symbol can be switch and socket
                // at once.
                List<string> list = new List<string>(new string[]
				{
					EncodedStrings.Default.Get(183316),
					EncodedStrings.Default.Get(192408),
					EncodedStrings.Default.Get(183362),
					EncodedStrings.Default.Get(192474),
					EncodedStrings.Default.Get(192336),
					EncodedStrings.Default.Get(192362),
					EncodedStrings.Default.Get(192438),
					EncodedStrings.Default.Get(192524),
					EncodedStrings.Default.Get(183336),
					EncodedStrings.Default.Get(183402)
				});
                // The list is rebuilt on every call; the comparison is exact and case sensitive.
                return list.Contains(scSymbolName);
            }

            // <summary>Gibt Informationen wieder, ob das übergebene Symbol einen Schalter darstellt.</summary>
            // <param name="scSymbolName">Name des MiriNor-Symbols.</param>
            public static bool IsSwitch(string scSymbolName)
            {
                // The same names must stay in the socket-or-switch list so that both checks agree.
                List<string> list = new List<string>(new string[]
				{
					EncodedStrings.Default.Get(192408),
					EncodedStrings.Default.Get(192474),
					EncodedStrings.Default.Get(192438),
					EncodedStrings.Default.Get(192524)
				});
                return list.Contains(scSymbolName);
            }

            // <summary>Gibt Informationen wieder, ob das übergebene Symbol eine Steckdose darstellt.</summary>
            // <param name="scSymbolName">Name des MiriNor-Symbols.</param>
            public static bool IsSocket(string scSymbolName)
            {
                // The same names must stay in the socket-or-switch list so that both checks agree.
                List<string> list = new List<string>(new string[]
				{
					EncodedStrings.Default.Get(183362),
					EncodedStrings.Default.Get(192474),
					EncodedStrings.Default.Get(192362),
					EncodedStrings.Default.Get(192524),
					EncodedStrings.Default.Get(183402)
				});
                return list.Contains(scSymbolName);
            }

            // <summary>Gibt Informationen wieder, ob das übergebene Symbol Kreuzschaltung darstellt.</summary>
            // <param name="scSymbolName">Name des MiriNor-Symbols.</param>
            public static bool IsCrossSwitch(string scSymbolName)
            {
                List<string> list = new List<string>(new string[]
				{
					EncodedStrings.Default.Get(184608),
					EncodedStrings.Default.Get(184858),
					EncodedStrings.Default.Get(193084),
					EncodedStrings.Default.Get(193162),
					EncodedStrings.Default.Get(184680)
				});
                return list.Contains(scSymbolName);
            }

            // <summary>Liefert, ob das übergebene Symbol ein Schaltsymbol ist.</summary>
            // <param name="scSymbolName">Name des MiriNor-Symbols.</param>
            public static bool IsSwitchingSymbol(string scSymbolName)
            {
                // Emergency lights also count as switching symbols, so changes to the emergency
                // light names affect this check too.
                return (EncodedStrings.Default.Get(181992).Equals(scSymbolName) || EncodedStrings.Default.Get(190850).Equals(scSymbolName) || SymbolTypes.IsEmergencyLight(scSymbolName));
            }

            // <summary>Liefert, ob das übergebene Symbol eine Soforthilfeleuchte ist.</summary>
            // <param name="scSymbolName">Name des MiriNor-Symbols.</param>
            public static bool IsEmergencyLight(string scSymbolName)
            {
                return (EncodedStrings.Default.Get(186954).Equals(scSymbolName) || EncodedStrings.Default.Get(186980).Equals(scSymbolName));
            }
        }

        // <summary>Stellt Techniken zur Ermittlung von Redundanter in einer ELBoundary zur Verfügung.</summary>
        public static class Redundancy
        {
            // <summary>Stellt eine Technik zur Verfügung, welche feststellt ob die Symbolbezeichnung die Methode bzw. das Feature Redundanz für eine ELSegment enthält.</summary>
            // <param name="scSymbolName">Symbolbezeichnung.</param>
            public static bool HasRedundancy(string scSymbolName)
            {
                // Unlike the other checks, this one matches substrings, so any symbol name
                // containing one of the markers counts; a null symbol name throws.
                return new string[]
				{
					EncodedStrings.Default.Get(203670),
					EncodedStrings.Default.Get(203584),
					EncodedStrings.Default.Get(204036),
					EncodedStrings.Default.Get(204060)
				}.Any((string item) => scSymbolName.Contains(item));
            }
        }
    }

    // <summary>Stellt Techniken zur Ermittlung von BL-Model Informationen zur Verfügung.</summary>
    public class ClassDefinitionInfo
    {
        /// <summary>
        /// Created eagerly in the static constructor, so Instance is never null after type
        /// initialisation.
        /// </summary>
        private static ClassDefinitionInfo instance;

        // <summary>Singleton Instance.</summary>
        public static ClassDefinitionInfo Instance
        {
            get
            {
                return ClassDefinitionInfo.instance;
            }
        }
        static ClassDefinitionInfo()
        {
            ModuleInitializer.Runtime.Initialize();
            ClassDefinitionInfo.instance = new ClassDefinitionInfo();
        }
        private ClassDefinitionInfo()
        {
            ModuleInitializer.Runtime.Initialize();
        }

        // <summary>Liefert zur Classdefinition-Id den Namen der Classdefinition.</summary>
        // <param name="classDefinitionId">Eindeutige Id des Classdefinition Eintrags.</param>
        public string GetClassDefinitionName(int classDefinitionId)
        {
            string text = string.Empty;
            // An id of -1 is treated as no class definition and gives an empty string without a
            // cache lookup.
            if (classDefinitionId != -1)
            {
                DTOClassDefinition dTOClassDefinition = ClassDefinitionCache.Instance.GetClassDefinition(classDefinitionId);
                if (dTOClassDefinition != null)
                {
                    text = dTOClassDefinition.Name;
                }
            }
            // An empty string is returned when the id is -1 or the cache has no entry; never null
            // unless the cached name is null.
            return text;
        }

        // <summary>Liefert zur Symbolbezeichnung den Namen der Classdefinition.</summary>
        // <param name="symbolName">Symbolbezeichnung.</param>
        public string GetClassDefinitionName(string symbolName)
        {
            string text = string.Empty;
            // A null or empty symbol name is rejected by the guard before any lookup.
            Guard.Check.NotNullOrEmpty(symbolName);
            DTOELSymbol dTOSymbol = ELSymbolManager.Instance.SymbolDefinitionCache.GetByName(symbolName);
            if (dTOSymbol != null)
            {
                // The symbol's class definition reference is assumed to be set; only the cache
                // result is checked for null.
                DTOClassDefinition dTOClassDefinition = ClassDefinitionCache.Instance.GetClassDefinition(((DTOSymbol)dTOSymbol).DTOClassDefinitionReference.Id);
                if (dTOClassDefinition != null)
                {
                    text = dTOClassDefinition.Name;
                }
            }
            // An unknown symbol or class definition yields an empty string.
            return text;
        }
    }
}
