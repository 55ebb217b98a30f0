using System.IO;
using System.Reflection;
using System.Xml.Linq;
using Autodesk.Revit.UI;
using Xunit;

namespace Tests.Base
{
    public class ManifestTests
    {
        [Fact]
        public void RevitFindsTheAddInsApplicationThroughTheManifest()
        {
            // The tests run from shadow copies: the manifest sits beside the original assembly.
            string folder = Path.GetDirectoryName(new System.Uri(typeof(AppSettings).Assembly.CodeBase).LocalPath);
            XElement addIn = XDocument.Load(Path.Combine(folder, "SwitchRangeConfigurator.addin")).Root.Element("AddIn");

            Assembly assembly = Assembly.LoadFrom(Path.Combine(folder, (string)addIn.Element("Assembly")));

            Assert.Equal("Application", (string)addIn.Attribute("Type"));
            Assert.True(typeof(IExternalApplication).IsAssignableFrom(assembly.GetType((string)addIn.Element("FullClassName"), true)));
        }
    }
}
