using System;
using System.IO;
using AllreadyRevitAddInConfiguration.FamilyHandling;
using AllreadyRevitAddInConfiguration.FamilyHandling.Switches;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;
using Melvemex.SwitchRangeConfigurator.TransferLayer;
using STLL.PreCommitted.UserInteraction.Abstraction.Interfaces;
using Xunit;

namespace Tests.P7
{
    /// <summary>
    /// The frame loader downloads the frame's family file, loads it into the project and reuses
    /// it while it is up to date.
    /// </summary>
    public class FamilyLoaderTests
    {
        private class Catalogue : IDownloadManager, IPrioritizedMonitorFeedback, IApplicationSettings
        {
            public int Downloads;
            public string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

            public string GetConnectionFilePathInExportDirectory(int id, bool hosted, string familyName)
            {
                Downloads++;
                Directory.CreateDirectory(Folder);
                string path = Path.Combine(Folder, familyName + ".rfa");
                File.WriteAllText(path, "family " + id);
                return path;
            }

            public T Execute<T>(string text, Func<T> action) => action();

            public bool NeedStabiCADConversion => false;

            public void ConvertToScadEL(ref FamilySymbol familySymbol)
            {
            }
        }

        private static FrameSwitchFamilyLoader Loader(Document project, Catalogue catalogue, string version)
        {
            var frame = new DTOFrame { FamilyName = "Frame1", BaseFamilyVersionNotHosted = version };
            var properties = new FrameProperties(frame, "Series", "Type", "White", false);
            return new FrameSwitchFamilyLoader(project, properties, catalogue, false, catalogue, catalogue);
        }

        [Fact]
        public void FamilyIsLoadedOnceAndReusedWhileUpToDate()
        {
            var project = new Document(new Application());
            var catalogue = new Catalogue();

            Family family = Loader(project, catalogue, "0").GetOrLoadFamily();
            Assert.True(Loader(project, catalogue, "0").IsMatchingFamily(family));
            Assert.Same(family, Loader(project, catalogue, "0").GetOrLoadFamily());
            Assert.Equal(1, catalogue.Downloads);

            // A newer version than the loaded family carries makes the loader fetch it again.
            Loader(project, catalogue, "3").GetOrLoadFamily();
            Assert.Equal(2, catalogue.Downloads);
        }
    }
}
