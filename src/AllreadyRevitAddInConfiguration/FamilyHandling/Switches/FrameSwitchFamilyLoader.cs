/*
 * Supplies the frame-specific parts of the shared switch family loader. The family name and
 * required base version come from the given frame properties. Loading opens the downloaded family
 * file for that frame and loads its family into the target document.
 */
using System;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;
using Autodesk.Revit.DB;
using STLL.PreCommitted.Library.Abstraction.Interfaces;
using STLL.PreCommitted.Logging.Abstraction.Interfaces;
using STLL.PreCommitted.UserInteraction.Abstraction.Interfaces;

namespace AllreadyRevitAddInConfiguration.FamilyHandling.Switches
{
    public class FrameSwitchFamilyLoader : SwitchFamilyLoader
    {
        private readonly FrameProperties _frameSwitch;

        public FrameSwitchFamilyLoader(
            Document document,
            FrameProperties frameSwitch,
            IPrioritizedMonitorFeedback timeConsumingActionFeedback,
            bool hosted,
            IDownloadManager downloadManager,
            IApplicationSettings applicationSettings)
            : base(document, timeConsumingActionFeedback, downloadManager, hosted, applicationSettings)
        {
            _frameSwitch = frameSwitch ?? throw new ArgumentNullException(nameof(frameSwitch));
            // The base class compares this version with the version of an existing matching family
            // to decide whether a reload is needed.
            BaseFamilyVersion = frameSwitch.BaseFamilyVersion;
        }

        protected override string FamilyName => _frameSwitch.FamilyName;

        protected override Family DownloadAndLoadFamily()
        {
            FamilyLoadNotifier.Instance.Notify(FamilyName);

            // The file path depends on the frame id, on whether the switch is hosted, and on the
            // family name.
            string path = DownloadManager.GetConnectionFilePathInExportDirectory(_frameSwitch.FrameId, Hosted, FamilyName);

            Document onlinedDocument = Document.Application.OpenDocumentFile(path);
            try
            {
                return onlinedDocument.LoadFamily(Document,
                    FamilyLoadOptionsProvider.Default.Create());
            }
            finally
            {
                // Closing without saving in finally releases the opened file even when LoadFamily
                // throws, and leaves the file unchanged.
                onlinedDocument.Close(false);
            }
        }
    }
}
