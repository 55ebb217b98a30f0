namespace Melvemex.MiriNor.EL.Revit.BL.RFAAssemble
{
    using System.Collections.Generic;
    using Melvemex.MiriNor.EL.BL.FamilyUtilities.NameSolver;
    using Melvemex.MiriNor.EL.BL.SymbolUtilities;
    using Melvemex.MiriNor.EL.Revit.BL.Shared;

    /// <summary>
    /// Base of the rfa name lists: the family names come from the symbol definitions, and names
    /// that differ by country carry the localization prefix.
    /// </summary>
    public abstract class RFABasic : ArchestraFamilyNameSolver
    {
        private string localizationPrefix;

        /// <summary>
        /// No type names of their own unless a list names them.
        /// </summary>
        public override List<string> LstFamilySymbolNames => new List<string>();

        /// <summary>
        /// "CH" for Switzerland, "BE" for Belgium, otherwise empty.
        /// </summary>
        protected string LocalizationPrefix
        {
            get
            {
                if (localizationPrefix == null)
                {
                    localizationPrefix = ULVersionManager.Instance.Localization == ULVersionManager.ELocalization.LstAnzeigeNamen_Land_Schweiz ? "CH" : ULVersionManager.Instance.Localization == ULVersionManager.ELocalization.LstAnzeigeNamen_Land_Belgien ? "BE" : string.Empty;
                }

                return localizationPrefix;
            }
        }

        /// <summary>
        /// The family the symbol definition names for this hosting; null or empty when none.
        /// </summary>
        protected string GetAdaptiveFamilyStandardTemplatePath(string nameSymbol, HostingTypes hosting) => GetSymbolFamilyName(nameSymbol, hosting);

        /// <summary>
        /// The family of the component (protection) definition of this name; null when none.
        /// </summary>
        protected string GetComponentAdaptativeFamilyTemplate(string nameSymbol) => GetProtectionFamilyName(nameSymbol);

        protected string GetHostingTypeSuffix(HostingTypes hosting) => GetFolderName(hosting);
    }
}
