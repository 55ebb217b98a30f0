using System;
using System.Collections.Generic;
using System.Linq;
using Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem;
using SharedParameterSystem;
using Xunit;

namespace Tests.Dto
{
    public class SharedParameterFileTests
    {
        // Hidden strings read as their ids: 255142 is the column separator, 255126 starts a group
        // line, 255148 a parameter line.
        private static string[] Columns(string line) => line.Split(new[] { "255142" }, StringSplitOptions.None);

        [Fact]
        public void FileLinesListEachGroupOnceAndPointParametersAtTheirGroup()
        {
            var a1 = new SharedParameter("A1", "TEXT", "GroupA");
            var b1 = new SharedParameter("B1", "LENGTH", "GroupB");
            var a2 = new SharedParameter("A2", "TEXT", "GroupA");

            List<string> lines = SharedParameterManager.Instance.GetFileLines("en", new List<SharedParameter> { a1, b1, a2 });

            var groups = lines.Where(l => l.StartsWith("255126")).ToList();
            Assert.Equal(new[] { "255126" + "0", "255126" + "1" }, groups.Select(l => Columns(l)[0]));
            Assert.Equal(new[] { "GroupA", "GroupB" }, groups.Select(l => Columns(l)[1]));

            var parameters = lines.Where(l => l.StartsWith("255148")).ToList();
            Assert.Equal(3, parameters.Count);
            Assert.Equal("255148" + a2.Guid, Columns(parameters[2])[0]);
            Assert.Equal(new[] { "0", "1", "0" }, parameters.Select(l => Columns(l)[4]));
            Assert.Equal(lines.IndexOf(groups.Last()) + 2, lines.IndexOf(parameters[0]));
        }
    }
}
