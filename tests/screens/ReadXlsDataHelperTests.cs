using System;
using System.Collections.Generic;
using System.Windows.Forms;
using HHEPDGIMNLCCACBPKBBJFBMJBBDHNIMLBEIM;
using OPIPCEALLBAIEAJHKCGELMCBCAENBDJCACNK;
using Xunit;

namespace Tests.Screens
{
    public class ReadXlsDataHelperTests
    {
        private class Service : IReadXlsDataFileService
        {
            public readonly List<string> Calls = new List<string>();

            public void DownloadFile(WebBrowser webBrowser) => Calls.Add("download");

            public void LogEvents(WebBrowser webBrowser) => Calls.Add("log");
        }

        [Fact]
        public void HelperHandsTheBrowserToItsServiceAndRefusesNone()
        {
            var service = new Service();
            var helper = new ReadXlsDataHelper(service);
            Assert.Throws<ArgumentNullException>(() => helper.DownloadFile(null));
            Assert.Empty(service.Calls);

            using (var browser = new WebBrowser())
            {
                helper.DownloadFile(browser);
                helper.LogEvents(browser);
            }
            Assert.Equal(new[] { "download", "log" }, service.Calls);
        }
    }
}
