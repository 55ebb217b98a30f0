/*
 * Loads a junction box part family into the target Revit document. The constructor keeps the
 * junction box properties and hands their base-family version to the base loader. The
 * DownloadAndLoadPartFamily override gets a local family file path from the download manager,
 * opens that file, loads the family into Document and then closes the opened file.
 */
using System;
using Autodesk.Revit.DB;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;

namespace CCPKJEDDJOINLBBGGKGLKIFBNHCOKPLKFANJ
{
    public class JunctionBoxFamilyLoader : PartFamilyLoader
    {
        private readonly JunctionBoxProperties junctionBoxProperties;

        public JunctionBoxFamilyLoader(Document document, JunctionBoxProperties properties,
    KBNAEJCFKOGNGOHIHKEODBBBLBAGGDPBIILK.IPartLoaderFeedback context,
    FOBCPPKDNIIMCMFDBMGLBHENFBDPLHGGJPMJ.IPartFamilyDownloads options, bool hosted,
    HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE.IScadFamilyConverter handler) : base(document, context, options, hosted, handler)
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            // A null properties object is rejected here, before BaseFamilyVersion is read from it
            // on the next line.
            junctionBoxProperties = properties ?? throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(248402));
            BaseFamilyVersion = properties.BaseFamilyVersion;
        }

        protected override string FamilyName => junctionBoxProperties.FamilyName;

        protected override Family DownloadAndLoadPartFamily()
        {
            // The file path is looked up from the part id, the Hosted flag and the family name.
            var filePath = DownloadManager.GetJunctionBoxFamilyPath(junctionBoxProperties.Id, Hosted, FamilyName);

            var openedDocument = Document.Application.OpenDocumentFile(filePath);

            try
            {
                return openedDocument.LoadFamily(Document,
                    GEPMHJEMPOFKIBIHHEOCIFDKGDDCFBALPDFE.PartFamilyLoadOptions.OverwriteAlways());
            }
            finally
            {
                // Closing without saving in finally releases the opened family file whether
                // LoadFamily returns or throws.
                openedDocument.Close(false);
            }
        }
    }
}
