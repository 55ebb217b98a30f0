using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ProjectParameterTracking;
using RevitIntegration;
using RoomInfo;
using SharedParameterSystem;
using Xunit;

namespace Tests.P10
{
    public class ParameterAndLookupTests
    {
        [Fact]
        public void SharedParameterFileWriterWritesHeaderAndOneLinePerRow()
        {
            var guid = Guid.NewGuid();
            var name = "p10-" + Guid.NewGuid().ToString("N") + ".txt";
            var writer = new SharedParameters.SharedParameterFileWriter(name, "HEADER\n", new List<string[]> { new[] { guid.ToString(), "Width", "LENGTH", "", "3", "20554" } });

            var path = writer.WriteFile();
            try
            {
                var lines = File.ReadAllLines(path);
                Assert.Equal(new[] { "HEADER", "255148" + guid + "255142Width255142LENGTH2551422551423255142" + "20554" }, lines);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void SharedParameterExportListsGroupsBeforeParametersWithGroupIndices()
        {
            var manager = SharedParameterManager.Instance;
            manager.RuntimeTranslator = (language, text) => language + ":" + text;
            var a = new Parameters.SharedParameterDefinition("A", Guid.NewGuid(), "Alpha", "TEXT", -1, "G1", 1, 0, default);
            var b = new Parameters.SharedParameterDefinition("B", Guid.NewGuid(), "Beta", "TEXT", 7, "G2", 0, 1, default);
            var c = new Parameters.SharedParameterDefinition("C", Guid.NewGuid(), "Gamma", "TEXT", 7, "G1", 1, 1, default);
            try
            {
                var lines = manager.GetFileLines("de", new List<Parameters.SharedParameterDefinition> { a, b, c });

                Assert.Equal(5 + 3 + 4, lines.Count);
                Assert.Equal("2551260255142de:G1", lines[6]);
                Assert.Equal("2551261255142de:G2", lines[7]);
                Assert.Equal("255148" + b.Guid + "255142de:Beta255142TEXT2551427255142" + "1" + "255142False255142True", lines[10]);
                Assert.Equal("255148" + a.Guid + "255142de:Alpha255142TEXT255142255142" + "0" + "255142True255142False", lines[9]);
            }
            finally
            {
                manager.RuntimeTranslator = null;
            }
        }

        [Fact]
        public void ProjectParametersReaderSeesChangesPerModel()
        {
            var document = new Document { PathName = @"\\127.0.0.1\models\" + Guid.NewGuid().ToString("N") + ".rvt" };
            var info = document.Add(new ProjectInfo());
            document.ProjectInformation = info;
            var number = info.AddParameter(new InternalDefinition("Number", (BuiltInParameter)(-1002500)), StorageType.String, "1");
            info.AddParameter(new ExternalDefinition("Client", Guid.NewGuid()), StorageType.String, "ACME");
            var reader = new ProjectParametersReader();

            var first = reader.ReadProjectParameters(document);
            Assert.True(first.IsChanged);
            Assert.Equal(32, first.Name.Length);
            Assert.Equal(new[] { "shared", "builtin" }, first.Parameters.ConvertAll(p => p.Kind));
            Assert.False(reader.ReadProjectParameters(document).IsChanged);

            using (var transaction = new Transaction(document, "edit"))
            {
                transaction.Start();
                number.Set("2");
                transaction.Commit();
            }
            Assert.True(reader.ReadProjectParameters(document).IsChanged);
        }

        [Fact]
        public void ProjectParametersReaderKeysModelsApartWhoseNamesDifferOnlyInCyrillicLetters()
        {
            var reader = new ProjectParametersReader();
            var first = new Document { PathName = @"\\127.0.0.1\models\Проект.rvt" };
            var second = new Document { PathName = @"\\127.0.0.1\models\Объект.rvt" };

            Assert.NotEqual(reader.GetDocumentKey(first), reader.GetDocumentKey(second));
        }

        [Fact]
        public void VersionDescriptionComesFromTheKnownBuildOrTheHost()
        {
            var application = new Application { VersionName = "Host", VersionBuild = "x255262y" };
            var provider = new RevitVersionProvider(new UIControlledApplication(new ControlledApplication(application)));

            Assert.Equal("2551704182255238" + "4182x255262y", provider.GetVersionDescription());
            application.VersionBuild = "unknown";
            Assert.Equal("Host4182unknown", provider.GetVersionDescription());
        }

        [Fact]
        public void CodeTableMapsCodesToFileNames()
        {
            var type = typeof(ProjectParametersReader).Assembly.GetType("ObjectFiles.CodeTable");
            var table = Activator.CreateInstance(type, true);
            var lookup = type.GetMethod("Lookup");

            Assert.Equal("19266", lookup.Invoke(table, new object[] { "18994" }));
            Assert.Equal("19310", lookup.Invoke(table, new object[] { "19026" }));
            Assert.Null(lookup.Invoke(table, new object[] { "nothing" }));
        }

        [Fact]
        public void RoomDescriptionsAreReadFromTheFileBesideTheAddIn()
        {
            var folder = Path.GetDirectoryName(typeof(RoomDescriptions).Assembly.Location);
            File.WriteAllText(Path.Combine(folder, "RoomDescriptions.xml"),
                "<INRoomDescriptions><Room shortcode='wc' description='Washroom'/><Room shortcode='' description='none'/></INRoomDescriptions>");

            Assert.Equal("Washroom", RoomDescriptions.Instance["Wc"]);
            Assert.Null(RoomDescriptions.Instance["XX"]);
        }
    }
}
