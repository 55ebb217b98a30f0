/*
 * Loads a spout part family into the target Revit document. The constructor keeps the spout
 * properties and passes their base-family version to the base loader. The
 * DownloadAndLoadPartFamily override resolves a local family file, opens it, loads the family into
 * Document and closes the opened file again.
 */
using System;
using Autodesk.Revit.DB;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;

namespace CCPKJEDDJOINLBBGGKGLKIFBNHCOKPLKFANJ
{
    public class SpoutFamilyLoader : PartFamilyLoader
    {
        private readonly SpoutProperties spoutProperties;

        public SpoutFamilyLoader(Document document, SpoutProperties properties,
    KBNAEJCFKOGNGOHIHKEODBBBLBAGGDPBIILK.IPartLoaderFeedback context,
    FOBCPPKDNIIMCMFDBMGLBHENFBDPLHGGJPMJ.IPartFamilyDownloads options, bool hosted,
    HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE.IScadFamilyConverter handler) : base(document, context, options, hosted, handler)
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            // Null properties throw ArgumentNullException here, before the BaseFamilyVersion read
            // on the next line can fail.
            spoutProperties = properties ?? throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(248448));
            BaseFamilyVersion = properties.BaseFamilyVersion;
        }

        protected override string FamilyName => spoutProperties.FamilyName;

        protected override Family DownloadAndLoadPartFamily()
        {
            // The spout family path is found from the spout id and the family name alone.
            var filePath = DownloadManager.GetSpoutFamilyPath(spoutProperties.Id, FamilyName);

            var openedDocument = Document.Application.OpenDocumentFile(filePath);

            try
            {
                return openedDocument.LoadFamily(Document,
                    GEPMHJEMPOFKIBIHHEOCIFDKGDDCFBALPDFE.PartFamilyLoadOptions.OverwriteAlways());
            }
            finally
            {
                // The opened family file is closed unsaved on every path, including when loading
                // fails.
                openedDocument.Close(false);
            }
        }
    }
}
