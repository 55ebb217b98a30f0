using System.IO;
using System.Linq;
using DorriZo.Configuration;
using DorriZo.DeSerializator;
using Melvemex.EL.InterfaceLayer;
using Melvemex.Shared.General.Exceptions;
using Xunit;

namespace Tests.P5
{
    public class SettingsTests
    {
        [Fact]
        public void XmlReaderFindsChildrenByPath()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<Settings><Server url=\"http://127.0.0.1/\"><Port/><Name/></Server></Settings>");
            try
            {
                var reader = new XmlSettingsReader(file);

                Assert.Equal(2, reader.GetChildCount("//Server"));
                Assert.Equal(-1, reader.GetChildCount("//Client"));
                Assert.Equal("Name", reader.GetChildName("//Server", 1));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void XmlReaderReadsAValueByItsKeyAndTheBuildNumber()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<Settings><General Language=\"nl\"/><Revision><Version build=\"42\"/></Revision></Settings>");
            try
            {
                var reader = new XmlSettingsReader(file);

                Assert.Equal("nl", reader.GetValue("Settings/General/Language"));
                Assert.Equal(42, reader.GetBuildNumber());
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void XmlReaderRefusesAMissingFile()
        {
            Assert.ThrowsAny<EDaltavoException>(() => new XmlSettingsReader(Path.Combine(Path.GetTempPath(), "p5-missing-settings.xml")));
        }

        [Fact]
        public void SettingsTreeSurvivesSerializing()
        {
            var root = new JSerializer(null);
            root.AddBranch("Layout", out ICOMPropertyBranch layout);
            layout.AddKeyValueDouble("Width", 1.5);
            layout.AddKeyValueInt("Columns", 3);
            layout.AddKeyValueString("Title", "Ranges");
            Assert.True(root.IsChanged);

            var copy = JSerializer.Deserialize(root.Serialize(), null);

            Assert.False(copy.IsChanged);
            copy.FindBranch("Layout", out ICOMPropertyBranch branch);
            branch.GetName(out string name);
            branch.GetAsDouble("Width", 0, out double width);
            branch.GetAsInt("Columns", 0, out int columns);
            branch.GetAsString("Title", null, out string title);
            branch.IsInt("Columns", out bool isInt);
            Assert.Equal(("Layout", 1.5, 3, "Ranges", true), (name, width, columns, title, isInt));
        }

        [Fact]
        public void SettingsTreeWithANullStringStillSerializes()
        {
            var root = new JSerializer(null);
            root.AddKeyValueString("Title", null);
            root.AddKeyValueInt("Columns", 3);

            var copy = JSerializer.Deserialize(root.Serialize(), null);

            copy.GetAsString("Title", "none", out string title);
            copy.GetAsInt("Columns", 0, out int columns);
            Assert.Equal(("none", 3), (title, columns));
        }

        [Fact]
        public void EnvironmentListSplitsOnEachSeparator()
        {
            System.Environment.SetEnvironmentVariable("P5_TEST_LIST", "a,,b;c");
            Assert.Equal(new[] { "a", "", "b", "c" }, EnvironmentSettings.Instance().GetStringList("P5_TEST_LIST", ",;").Cast<string>());
            Assert.Empty(EnvironmentSettings.Instance().GetStringList("P5_TEST_UNSET", ","));
        }
    }
}
