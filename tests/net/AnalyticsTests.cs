using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using DataAnalyticsTransmission;
using Melvemex.DataAnalytics.Transmitter.Models;
using Newtonsoft.Json.Linq;
using ServersStandIn;
using Xunit;

namespace Tests.Net
{
    /// <summary>
    /// An analytics event, mapped to its record and enriched, posted with the bearer token to the
    /// stand-in's receiver.
    /// </summary>
    public class AnalyticsTests
    {
        [Fact]
        public void AnAppEventIsPostedAsItsRecordWithTheToken()
        {
            using (StandInServer server = new StandInServer().Start())
            {
                var client = new ClientModel { Id = "switch-range", Version = new VersionModel(new Version(2, 5, 1, 0)) };
                var transmitter = new DataAnalyticsTransmitter(server.BaseUrl + "analytics", client, new PlatformModel(PlatformNameModel.Revit) { Version = "2024" }, () => "token", () => "2019", null);

                transmitter.Transmit(new AppEventModel(AppEventType.Start) { ProjectId = "project-1" });

                var watch = Stopwatch.StartNew();
                while (server.Received.Count == 0 && watch.Elapsed < TimeSpan.FromSeconds(10))
                {
                    Thread.Sleep(50);
                }
                StandInServer.Request request = Assert.Single(server.Received);
                Assert.Equal("Bearer token", request.Authorization);
                JObject sent = (JObject)JArray.Parse(request.Text).Single();
                Assert.Equal("tsc-app-events", (string)sent["UserProperties"]["IndexName"]);
                JObject record = (JObject)sent["Body"];
                Assert.Equal("Start", (string)record["event"]["action"]);
                Assert.False(string.IsNullOrEmpty((string)record["event"]["id"]));
                Assert.Equal("project-1", (string)record["project_id"]);
                Assert.Equal("switch-range", (string)record["client"]["Id"]);
                Assert.Equal(2, (int)record["client"]["Version"]["Major"]);
                Assert.Equal("Revit", (string)record["platform"]["Name"]);
                Assert.Equal("2019", (string)record["year_of_launch"]);
            }
        }
    }
}
