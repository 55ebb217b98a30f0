/*
 * Maps each electrical power type of the enum aliased RvLC to a shared parameter name and to a
 * demand factor name built from translated resource text. It also converts between power types,
 * those names and Revit load classifications. One lazily built static list holds one
 * PowerTypeDemandFactor per power type, and every static finder scans it. Extension methods on
 * ElectricalDemandFactorDefinition read the single constant factor as a fraction or a percentage
 * and write it back inside a transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.UI;
using RVSCBLGeneral.General;
using RvLC = Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem.EPowerType;
using RvRule = Autodesk.Revit.DB.Electrical.ElectricalDemandFactorRule;
using DorriZo.Checker;
using Melvemex.MiriNor.Shared.Revit.BL.General;


namespace DorriZo.Setting_DorriZo
{
    public class PowerTypeDemandFactor
    {
        /// <summary>
        /// Built on the first read of LstPowerTypes and reused after that; nothing resets it.
        /// </summary>
        private static List<PowerTypeDemandFactor> _lstPowerTypes;

        private RvLC mRvPowerType;

        public RvLC EPowerType => mRvPowerType;

        public static List<PowerTypeDemandFactor> LstPowerTypes
        {
            get { 
                if(_lstPowerTypes == null)
                {
                    // Combined and UserDefinedEletricalLoad get no entry, so lookups for them
                    // return null, and UserDefinedEletricalLoad serves as the fallback for names
                    // that are not found.
                    _lstPowerTypes = Enum.GetValues(typeof(RvLC)).Cast<RvLC>().Where(item => item != RvLC.Combined && item != RvLC.UserDefinedEletricalLoad).Select(item => new PowerTypeDemandFactor(item)).ToList();
                }   
                return _lstPowerTypes;
            }   
        }

        /// <summary>
        /// shared parameter value
        /// </summary>
        public string SettingName
        {
            get
            {
                switch (mRvPowerType)
                {
                    case RvLC.Cooling: return "SCEM_Leistungsfaktor_Kaelte_AVT";
                    case RvLC.Fire_Fighting: return "SCEM_Leistungsfaktor_Sicherheit_AVT";
                    case RvLC.Heating: return "SCEM_Leistungsfaktor_Heizung_AVT";
                    case RvLC.Lighting: return "SCEM_Leistungsfaktor_AVT";
                    case RvLC.Other: return "SCEM_Leistungsfaktor_Sonstiges_AVT";
                    case RvLC.Process: return "SCEM_Leistungsfaktor_Hilfsbetrieb_AVT";
                    case RvLC.Receptacle: return "SCEM_Leistungsfaktor_Steckdosen_AVT";
                    case RvLC.Ventilation: return "SCEM_Leistungsfaktor_Lueftung_AVT";
                    case RvLC.XCellSafetyPower: return "SCEM_Leistungsfaktor_SVE_AVT";
                    case RvLC.Mixed: return "SCEM_Leistungsfaktor_Gemischt_AVT";
                    case RvLC.XCellUPS: return "SCEM_Leistungsfaktor_IT_Strom_AVT";
                    case RvLC.ChargingStation: return "SCEM_Leistungsfaktor_Ladestation_AVT";
                    case RvLC.CW_Emergency_Battery_Supplied: return "SCEM_Leistungsfaktor_Notstr_Batt";
                }

                // Any power type with no case above yields an empty string instead of throwing.
                return string.Empty;
            }
        }

        /// <summary>
        /// Recomputed on every read through a resource lookup keyed by SettingName, so each
        /// GetPowerType call does one lookup per list entry.
        /// </summary>
        public string DemandFactorName => GetDemandFactorName(SettingName);

        private PowerTypeDemandFactor(RvLC pRvPowerType)
        {
            mRvPowerType = pRvPowerType;
        }


        /// <summary>
        /// get the demand factor name for power types
        /// </summary>
        /// <param name="pPowerType"></param>
        /// <returns></returns>
        public static PowerTypeDemandFactor GetDemandFactorName(RvLC pPowerType)
        {
            // Returns the list entry, not a name string, and null when the power type has no
            // entry.
            return LstPowerTypes.FirstOrDefault(item => item.EPowerType == pPowerType);
        }       

        /// <summary>
        /// get the demand factor for short parameter name
        /// </summary>
        /// <param name="pName"></param>
        /// <returns></returns>
        public static PowerTypeDemandFactor GetPowerType(string pName)
        {
            // string.Equals here is ordinal and case-sensitive, so pName must match a
            // DemandFactorName exactly; otherwise the result is null.
            return LstPowerTypes.FirstOrDefault(item => string.Equals(item.DemandFactorName, pName));
        }

        /// <summary>
        /// get the shared parameter name for strings
        /// </summary>
        /// <param name="pName"></param>
        /// <returns></returns>
        public static string GetDemandFactorName(string pName)
        {
            string refTranslatedText = null;
            string refMessageBoxText = null;
            // The call fills refTranslatedText through ref; if it stays null, concatenation treats
            // null as empty and only the prefix comes back.
            new RVSCBLFamilySystem.ALLResources.DemandFactorCategoryNames().GetDemandFactorCategoryName("RESOURCE_KEY", pName, ref refTranslatedText, ref refMessageBoxText);
            return "SCEM_Leistungsfaktor_" + refTranslatedText;
        }

        /// <summary>
        /// return the rv power type for the power type short name
        /// </summary>
        /// <param name="pName"></param>
        /// <returns></returns>
        public static RvLC GetCSPowerType(string pName)
        {
            var aDemandFactorName = GetPowerType(pName);
            // Names that match no entry map to UserDefinedEletricalLoad, because the enum return
            // type cannot express null.
            if(aDemandFactorName == null)
            {
                return RvLC.UserDefinedEletricalLoad;
            }
            return aDemandFactorName.EPowerType;
        }

        /// <summary>
        /// get the cs power type for revit family instance
        /// </summary>
        /// <param name="pFI"></param>
        /// <returns></returns>
        public static RvLC GetCSPowerType(FamilyInstance pFI)
        {
            // The load classification name is matched against DemandFactorName values, so it must
            // equal the prefixed translated name.
            ElectricalLoadClassification aLoadClass = pFI.GetLoadClassification();

            if(aLoadClass is null) { return RvLC.UserDefinedEletricalLoad; }
            return GetCSPowerType(aLoadClass.Name);
        }
    }

    public static class ExtensionDFGetFactorPercent
    {
        public static double? GetDemandFactor(this ElectricalDemandFactorDefinition pDef)
        {
            double? aER = null;
            var aDMColl = pDef.GetValues();
            if (aDMColl.HasItems() && aDMColl.Count() == 1)
            {
                // Only single-value definitions give a factor. An empty collection or one with
                // several values gives null.
                aER = aDMColl.Single().Factor;
            }
            return aER;
        }

        public static double? GetDemandFactorPercent(this ElectricalDemandFactorDefinition pDef)
        {
            double? aER = GetDemandFactor(pDef);
            // Scales the fraction by 100, so 0.8 gives 80; null stays null.
            return aER == null ? null : (double?)(aER * 100);
        }

        public static void SetDemandFactor(this ElectricalDemandFactorDefinition pDef, double pNewProjektWert, NewTransaction pNewTransaction)
        {
            // All edits run through TransactionHelper.Do, so the definition is changed inside a
            // transaction set up with the supplied NewTransaction.
            TransactionHelper.Do(pDef.Document, pNewTransaction, () =>
            {
                // Forcing the Constant rule makes the definition use one flat factor instead of a
                // range-based table.
                pDef.RuleType = RvRule.Constant;
                var aDMColl = pDef.GetValues();               
                // Single() throws if the definition holds no value or more than one, which aborts
                // the setter. The factor is set before the remove and re-add so that the re-added
                // value carries it.
                aDMColl.Single().Factor = pNewProjektWert;
                // only way to make that work
                pDef.RemoveValue(aDMColl.Single());
                pDef.AddValue(aDMColl.Single());
            });
        }

        public static void SetDemandFactor(this ElectricalDemandFactorDefinition pDef, int pNewProjektWert, NewTransaction pNewTransaction)
        {
            // Treats the integer as a percentage, so 80 becomes 0.8 before the double overload
            // stores it; dividing by 100.0 keeps the division from truncating to zero.
            pDef.SetDemandFactor(pNewProjektWert / 100.0, pNewTransaction);
        }


    }
}
