/*
 * Loads a floor-probe part family into the project document. The constructor records the part's
 * properties and base family version, and FamilyName exposes the configured name.
 * DownloadAndLoadPartFamily uses that name to get a family file path from the download manager,
 * opens that file and loads it into Document, overwriting any existing copy.
 */
namespace CCPKJEDDJOINLBBGGKGLKIFBNHCOKPLKFANJ
{
    public class FloorProbeFamilyLoader : PartFamilyLoader
    {
        private readonly Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.FloorProbeProperties floorProbeProperties;

        public FloorProbeFamilyLoader(
            Autodesk.Revit.DB.Document document,
            Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.FloorProbeProperties floorProbeProperties,
            KBNAEJCFKOGNGOHIHKEODBBBLBAGGDPBIILK.IPartLoaderFeedback familyProvider,
            FOBCPPKDNIIMCMFDBMGLBHENFBDPLHGGJPMJ.IPartFamilyDownloads downloadManager,
            bool hosted,
            HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE.IScadFamilyConverter options
        ) : base(document, familyProvider, downloadManager, hosted, options)
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            
            this.floorProbeProperties = floorProbeProperties;
            BaseFamilyVersion = floorProbeProperties.BaseFamilyVersion;
        }

        protected override string FamilyName
        {
            get
            {
                return floorProbeProperties.FamilyName;
            }
        }

        protected override Autodesk.Revit.DB.Family DownloadAndLoadPartFamily()
        {
            // The path depends on the family name alone; the hosted flag given to the constructor
            // plays no part in this lookup, unlike the insert loader.
            string familyPath = DownloadManager.GetFloorProbeFamilyPath(FamilyName);

            Autodesk.Revit.DB.Document familyDocument = Document.Application.OpenDocumentFile(familyPath);
            try
            {
                return familyDocument.LoadFamily(Document, GEPMHJEMPOFKIBIHHEOCIFDKGDDCFBALPDFE.PartFamilyLoadOptions.OverwriteAlways());
            }
            finally
            {
                // Closing without saving inside finally discards the opened family document
                // whether LoadFamily returns or throws, so it is not left open in the application.
                familyDocument.Close(false);
            }
        }
    }
}
