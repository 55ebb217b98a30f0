using System.Collections.Generic;
using FOBCPPKDNIIMCMFDBMGLBHENFBDPLHGGJPMJ;
using KODLGMKHFKHCIJPIFHLFNFONKEFMCAIHNEFL;
using Melvemex.DataAnalytics.Transmitter.Models;
using NAHJEJIAMCFAMAAHLOGCLPBGMLIGNHCKEANJ;
using Xunit;

namespace Tests.P8
{
    public class UsageTrackerTests
    {
        private class Appender : IEventTransmitter
        {
            public readonly List<EntityModel> Sent = new List<EntityModel>();
            public void Transmit(AppEventModel model) => Sent.Add(model);
            public void Transmit(ProjectInformationModel model) => Sent.Add(model);
        }

        private class Project : IProjectContext
        {
            public ProjectInformation Information;
            public string ProjectUniqueIdentifier => "P1";
            public ProjectInformation GetProjectInformation() => Information;
        }

        [Fact]
        public void StartAndProjectInformationGoToTheAppender()
        {
            var appender = new Appender();
            var information = new ProjectInformation { ProjectId = "P1", CanBeSent = true };
            information.Parameters.Add(new ProjectInformationParameter { Name = "Area", Value = "12", ElementId = 5 });
            var tracker = new SwitchRangeUsageTracker(appender, new Project { Information = information });

            tracker.TrackStart();
            Assert.Equal("P1", ((AppEventModel)appender.Sent[0]).ProjectId);

            tracker.TrackProjectInformation();
            var sent = Assert.IsType<ProjectInformationModel>(appender.Sent[1]);
            Assert.Equal("5", sent.Parameters[0].ElementId);
            // The information of a project is sent once per session.
            tracker.TrackProjectInformation();
            Assert.Equal(2, appender.Sent.Count);
        }
    }
}
