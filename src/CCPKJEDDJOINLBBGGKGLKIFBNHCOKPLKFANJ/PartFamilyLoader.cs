namespace CCPKJEDDJOINLBBGGKGLKIFBNHCOKPLKFANJ
{
    using Autodesk.Revit.DB;
    using AllreadyRevitAddInConfiguration.FamilyHandling.Switches;

    /// <summary>
    /// The part loaders' base under the name they use: SwitchFamilyLoader, which reloads a family
    /// that is missing or older than BaseFamilyVersion through the loader's download.
    /// </summary>
    public abstract class PartFamilyLoader : SwitchFamilyLoader
    {
        protected PartFamilyLoader(Document document, KBNAEJCFKOGNGOHIHKEODBBBLBAGGDPBIILK.IPartLoaderFeedback feedback, FOBCPPKDNIIMCMFDBMGLBHENFBDPLHGGJPMJ.IPartFamilyDownloads downloadManager, bool hosted, HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE.IScadFamilyConverter applicationSettings)
            : base(document, feedback, downloadManager, hosted, applicationSettings)
        {
        }

        protected new FOBCPPKDNIIMCMFDBMGLBHENFBDPLHGGJPMJ.IPartFamilyDownloads DownloadManager => (FOBCPPKDNIIMCMFDBMGLBHENFBDPLHGGJPMJ.IPartFamilyDownloads)base.DownloadManager;

        protected abstract Family DownloadAndLoadPartFamily();

        protected override Family DownloadAndLoadFamily() => DownloadAndLoadPartFamily();
    }
}
