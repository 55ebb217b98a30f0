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
        private static IDataFileLocator New(string name, object argument)
        {
            Type type = typeof(IDataFileLocator).Assembly.GetType("AIMLFJOHBNALIPLLMGACMPMJCGBOGIAOPPGC." + name);
            try
            {
                return (IDataFileLocator)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { argument }, null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        [Fact]
        public void FixedLocatorNamesTheSameFileForEveryMessage()
        {
            var locator = New("FixedDataFileLocator", "Messages");
            Assert.Equal(locator.GetDataFileName(7), locator.GetDataFileName("AB12"));
            Assert.StartsWith("Messages", locator.GetDataFileName(7));
            Assert.Throws<ArgumentNullException>(() => New("FixedDataFileLocator", " "));
        }

        [Fact]
        public void AssemblyLocatorRejectsShortKeysAndUnknownPrefixes()
        {
            var locator = New("AssemblyDataFileLocator", typeof(DataFileLocatorTests).Assembly);
            Assert.Throws<ArgumentNullException>(() => locator.GetDataFileName(" "));
            Assert.Throws<ArgumentException>(() => locator.GetDataFileName(" A "));
            var unknown = Assert.Throws<EntryNotFoundException>(() => locator.GetDataFileName(" QZ17"));
            Assert.Contains("QZ", unknown.Message);
            Assert.Throws<EntryNotFoundException>(() => locator.GetDataFileName(0x515A0001));
            Assert.Throws<ArgumentNullException>(() => New("AssemblyDataFileLocator", null));
        }
    }
}
