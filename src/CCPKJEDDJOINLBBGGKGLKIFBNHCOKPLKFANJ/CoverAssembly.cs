/*
 * Loads a cover part family into a Revit project. The family file path comes from the cover class
 * and family name, and that family document is opened. Nested families for localizations other
 * than the selected one are deleted, and a shared parameter gets a formula built from the cover's
 * category. The family is then loaded into the target document, overwriting any earlier copy, and
 * the family document is closed. The constructor gives the base loader the base family version
 * from the cover properties.
 */
namespace CCPKJEDDJOINLBBGGKGLKIFBNHCOKPLKFANJ
{
    using Autodesk.Revit.DB;
    using KBNAEJCFKOGNGOHIHKEODBBBLBAGGDPBIILK;
    using FOBCPPKDNIIMCMFDBMGLBHENFBDPLHGGJPMJ;
    using HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE;
    using CALVARA;
    using MAJPCNDDPHHJDIFHCHFBGOEJKPEBEMKEDJGL;
    using RVSUtilities;
    using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class CoverAssembly : PartFamilyLoader
    {
        readonly CoverProperties coverProperties;
        readonly string selectedLocalization;

        public CoverAssembly(Document document, CoverProperties coverProperties, IPartLoaderFeedback familySettings,
            bool forceReload, IPartFamilyDownloads versionProvider, string localization, IScadFamilyConverter reporter) : base(document, familySettings, versionProvider, forceReload, reporter)
        {
            // A null cover is rejected here, before FamilyName or BaseFamilyVersion read from it.
            this.coverProperties = coverProperties ?? throw new ArgumentNullException(IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(248610));
            selectedLocalization = localization;

            BaseFamilyVersion = this.coverProperties.BaseFamilyVersion;
        }

        protected override string FamilyName => coverProperties.FamilyName;

        protected override Family DownloadAndLoadPartFamily()
        {
            // The cover class enum is passed to the download manager as its integer value.
            var localFilePath = DownloadManager.GetCoverFamilyPath((int)coverProperties.CoverClass, FamilyName);
            var cwDocument = Document.Application.OpenDocumentFile(localFilePath);
            try
            {
                // Both edits happen in the opened family document before LoadFamily, so the copy
                // loaded into the project carries them.
                DeleteOtherLocalizationFamilies(cwDocument);
                SetCategoryFormula(cwDocument);
                return cwDocument.LoadFamily(Document, GEPMHJEMPOFKIBIHHEOCIFDKGDDCFBALPDFE.PartFamilyLoadOptions.OverwriteAlways());
            }
            finally
            {
                // The family document is closed without saving, even if deletion, formula setting
                // or loading throws.
                cwDocument.Close(false);
            }
        }

        void DeleteOtherLocalizationFamilies(Document famDoc)
        {
            var families = new FilteredElementCollector(famDoc).OfClass(typeof(Family)).OfClass(typeof(Family)).ToElements();
            // One suffix is built for each localization except the selected one, matched ignoring
            // case. Suffixes are upper-cased to match the upper-cased name tails below.
            var placeHolders = new List<string>(JHMGDDPNINMDPHEOPJJJMAHLHLCIMCAKFJIA.PathPartChecks.Localizations.Count);
            placeHolders.AddRange(
                JHMGDDPNINMDPHEOPJJJMAHLHLCIMCAKFJIA.PathPartChecks.Localizations
                    .Where(localization => !string.Equals(localization, selectedLocalization, StringComparison.OrdinalIgnoreCase))
                    .Select(localization => $"{IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(4300)}{localization}{IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(20654)}{localization}".ToUpper()));
            var placeHolderIds = new List<ElementId>(families.Count);


            foreach (var family in families)
            {
                // Only the last six characters are compared. A 10-character name gives
                // Substring(4, 6), and names of six characters or fewer give an empty string.
                var typeName = family.Name.Length > 6 ? family.Name.Substring(family.Name.Length - 6, 6) : string.Empty;
                if (placeHolders.Contains(typeName.ToUpper()))
                {
                    placeHolderIds.Add(family.Id);
                }
            }

            var description = IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(248856);
            // The deletion runs inside the Wrap helper under the fetched description, even when no
            // family matched.
            famDoc.Wrap(description, () => famDoc.Delete(placeHolderIds));
        }

        void SetCategoryFormula(Document famDoc)
        {
            var fp = famDoc.FamilyManager.get_Parameter(FNMDAHNGFEHOHAKFBMMPNFKJCCCMHALFOIGL.SwitchRangeSharedParameters.JFIHKOIBBDFJEGBAIFOHJHPPGHLIPNCDLALL.Guid);
            var description = IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(248902);

            // The formula is the cover's category placed between two copies of the same fetched
            // text.
            famDoc.Wrap(description, BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE.FailuresPreprocessor.None,
                () => famDoc.FamilyManager.SetFormula(fp, $"{IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13240)}{coverProperties.StabiCADCategory}{IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13240)}"),
                null, null);
        }
    }
}
