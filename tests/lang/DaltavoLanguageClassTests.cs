using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Reflection;
using CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP;
using Melvemex.Shared.General.LanguageSystem;
using Microsoft.CSharp;
using Xunit;

namespace Tests.Lang
{
    public class DaltavoLanguageClassTests
    {
        [Fact]
        public void TextOfAKeyComesFromTheLanguageAssembly()
        {
            // A language assembly: its strings as an embedded XML resource, its keys as XStrings' fields.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string strings = Path.Combine(folder, "Plugin.Strings.xml");
            File.WriteAllText(strings, "<Strings><Items Code=\"7\"><DE>7</DE></Items></Strings>");
            var parameters = new CompilerParameters { OutputAssembly = Path.Combine(folder, "Plugin.dll") };
            parameters.EmbeddedResources.Add(strings);
            CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromSource(parameters, "namespace Plugin { public static class XStrings { public static int TEXT_SEVEN = 7; } }");
            Assert.Empty(results.Errors);

            Type type = typeof(LanguageTextManager).Assembly.GetType("Melvemex.Revit.Plugins.ExportToSTLSharedPlugin.DaltavoLanguageClass");
            object languages = Activator.CreateInstance(type, results.PathToAssembly, "Plugin", "Plugin.Strings.xml");
            MethodInfo get = type.GetMethod("Get", new[] { typeof(string), typeof(string), typeof(FallBack) });
            Assert.Equal("7", get.Invoke(languages, new object[] { "TEXT_SEVEN", "de-DE", FallBack.No }));
            Assert.Null(get.Invoke(languages, new object[] { "TEXT_EIGHT", "de-DE", FallBack.Yes }));
        }
    }
}
