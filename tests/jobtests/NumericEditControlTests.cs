using DorriZo.Common;
using PropertyEditors;
using Xunit;

namespace Tests.JobTests
{
    [Collection("WinForms")]
    public class NumericEditControlTests
    {
        public class Part
        {
            public int Width { get; set; }
        }

        [Fact]
        public void DifferentNumbersShowTheSeveralValuesEntryAndATypedNumberGoesToAll()
        {
            var parts = new[] { new Part { Width = 3 }, new Part { Width = 4 } };
            using (var editor = new NumericEditControl { EditMemberPath = "Width" })
            {
                editor.EditedObjects = parts;
                Assert.True(KeywordValue.Instance.Matches((string)editor.ControlValue));

                editor.ControlValue = 5;
                editor.ApplyValue();
                Assert.Equal(new[] { 5, 5 }, new[] { parts[0].Width, parts[1].Width });
            }
        }
    }
}
