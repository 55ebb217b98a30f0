using System;
using System.Reflection;
using AIMLFJOHBNALIPLLMGACMPMJCGBOGIAOPPGC;
using HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO;
using Xunit;

namespace Tests.P7
{
    /// <summary>
    /// Message data-file locators: the fixed one names one file for every message, the assembly one
    /// maps a two-character key prefix to a file found beside the assembly.
    /// </summary>
    public class DataFileLocatorTests
    {
        private static CEKOENHIDAJKBOHIJGBPPGFOBCNGHMPANDKG New(string name, object argument)
        {
            Type type = typeof(CEKOENHIDAJKBOHIJGBPPGFOBCNGHMPANDKG).Assembly.GetType("AIMLFJOHBNALIPLLMGACMPMJCGBOGIAOPPGC." + name);
            try
            {
                return (CEKOENHIDAJKBOHIJGBPPGFOBCNGHMPANDKG)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { argument }, null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        [Fact]
        public void FixedLocatorNamesTheSameFileForEveryMessage()
        {
            var locator = New("DOCAPLNJNKJAELFEHFLLLNIADELJNBPJEPAP", "Messages");
            Assert.Equal(locator.HDEOFHIKBKMLHBECHCEKBKIAEDDNKHIPKOKF(7), locator.HDEOFHIKBKMLHBECHCEKBKIAEDDNKHIPKOKF("AB12"));
            Assert.StartsWith("Messages", locator.HDEOFHIKBKMLHBECHCEKBKIAEDDNKHIPKOKF(7));
            Assert.Throws<ArgumentNullException>(() => New("DOCAPLNJNKJAELFEHFLLLNIADELJNBPJEPAP", " "));
        }

        [Fact]
        public void AssemblyLocatorRejectsShortKeysAndUnknownPrefixes()
        {
            var locator = New("OEFKIHFDGCNOENCCFPCFCLNEFNALHMPFMPHK", typeof(DataFileLocatorTests).Assembly);
            Assert.Throws<ArgumentNullException>(() => locator.HDEOFHIKBKMLHBECHCEKBKIAEDDNKHIPKOKF(" "));
            Assert.Throws<ArgumentException>(() => locator.HDEOFHIKBKMLHBECHCEKBKIAEDDNKHIPKOKF(" A "));
            var unknown = Assert.Throws<EntryNotFoundException>(() => locator.HDEOFHIKBKMLHBECHCEKBKIAEDDNKHIPKOKF(" QZ17"));
            Assert.Contains("QZ", unknown.Message);
            Assert.Throws<EntryNotFoundException>(() => locator.HDEOFHIKBKMLHBECHCEKBKIAEDDNKHIPKOKF(0x515A0001));
            Assert.Throws<ArgumentNullException>(() => New("OEFKIHFDGCNOENCCFPCFCLNEFNALHMPFMPHK", null));
        }
    }
}
