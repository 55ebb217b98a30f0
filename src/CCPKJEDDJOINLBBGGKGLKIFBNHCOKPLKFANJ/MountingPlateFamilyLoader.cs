/*
 * Loads a mounting plate part family into the target Revit document, using the same steps as the
 * other part loaders. The constructor stores the mounting plate properties and copies their
 * base-family version to the base class. DownloadAndLoadPartFamily gets a family file path, opens
 * the file, loads it into Document and closes it.
 */
using Autodesk.Revit.DB;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;

namespace CCPKJEDDJOINLBBGGKGLKIFBNHCOKPLKFANJ
{
    public class MountingPlateFamilyLoader : PartFamilyLoader
    {
        private readonly MountingPlateProperties mountingPlateProperties;

        public MountingPlateFamilyLoader(Document document, MountingPlateProperties properties,
    KBNAEJCFKOGNGOHIHKEODBBBLBAGGDPBIILK.IPartLoaderFeedback context,
    FOBCPPKDNIIMCMFDBMGLBHENFBDPLHGGJPMJ.IPartFamilyDownloads options, bool hosted,
    HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE.IScadFamilyConverter handler) : base(document, context, options, hosted, handler)
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            mountingPlateProperties = properties;
            BaseFamilyVersion = properties.BaseFamilyVersion;
        }

        protected override string FamilyName => mountingPlateProperties.FamilyName;

        protected override Family DownloadAndLoadPartFamily()
        {
            // Unlike the junction box lookup, this path takes only the mounting plate id and the
            // family name, not the Hosted flag.
            var filePath = DownloadManager.GetMountingPlateFamilyPath(mountingPlateProperties.MountingPlateId, FamilyName);

            var openedDocument = Document.Application.OpenDocumentFile(filePath);

            try
            {
                return openedDocument.LoadFamily(Document,
                    GEPMHJEMPOFKIBIHHEOCIFDKGDDCFBALPDFE.PartFamilyLoadOptions.OverwriteAlways());
            }
            finally
            {
                // Close(false) discards any changes to the opened family file, and running it in
                // finally keeps the file from staying open if LoadFamily throws.
                openedDocument.Close(false);
            }
        }
    }
}
