/*
 * Loads an insert part family into the project document, using the same open, load and close steps
 * as the floor-probe loader but choosing the family file by both the hosted flag and the family
 * name. The constructor rejects null insert properties and takes the base family version from
 * them.
 */
namespace CCPKJEDDJOINLBBGGKGLKIFBNHCOKPLKFANJ
{
    public class InsertFamilyLoader : PartFamilyLoader
    {
        private readonly Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.InsertProperties insertProperties;

        /// <summary>
        /// Unlike the floor-probe loader, hosted comes before downloadManager here, so callers
        /// passing arguments by position must match this order.
        /// </summary>
        public InsertFamilyLoader(
            Autodesk.Revit.DB.Document document,
            Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.InsertProperties insertProperties,
            KBNAEJCFKOGNGOHIHKEODBBBLBAGGDPBIILK.IPartLoaderFeedback familyProvider,
            bool hosted,
            FOBCPPKDNIIMCMFDBMGLBHENFBDPLHGGJPMJ.IPartFamilyDownloads downloadManager,
            HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE.IScadFamilyConverter options
        ) : base(document, familyProvider, downloadManager, hosted, options)
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            
            this.insertProperties = insertProperties ?? throw new System.ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(248366));
            BaseFamilyVersion = insertProperties.BaseFamilyVersion;
        }

        protected override string FamilyName
        {
            get
            {
                return insertProperties.FamilyName;
            }
        }

        protected override Autodesk.Revit.DB.Family DownloadAndLoadPartFamily()
        {
            // Hosted is passed to the lookup, so the returned path may differ between hosted and
            // unhosted placement of the same family name.
            string familyPath = DownloadManager.GetInsertFamilyPath(Hosted, FamilyName);

            Autodesk.Revit.DB.Document familyDocument = Document.Application.OpenDocumentFile(familyPath);
            try
            {
                return familyDocument.LoadFamily(Document, GEPMHJEMPOFKIBIHHEOCIFDKGDDCFBALPDFE.PartFamilyLoadOptions.OverwriteAlways());
            }
            finally
            {
                // Closed without saving inside finally, so the family document is released even
                // when loading throws.
                familyDocument.Close(false);
            }
        }
    }
}
