using DorriZo;
using DorriZo.Common;
using Xunit;

namespace Tests.Screens
{
    [Collection("WinForms")]
    public class ComboTests
    {
        public class Item
        {
            public string Name { get; set; }
        }

        [Fact]
        public void TextComboShowsTheSeveralValuesMarkerAndWritesTheChosenValueToAll()
        {
            var items = new[] { new Item { Name = "a" }, new Item { Name = "b" } };
            using (var combo = new ROYCMComboBox { EditMemberPath = "Name", AddEditedObjectsValues = true })
            {
                combo.EditedObjects = items;
                Assert.Same(KeywordValue.Instance, combo.ControlValue);

                combo.ControlValue = "b";
                combo.ApplyValue();
            }
            Assert.Equal(new[] { "b", "b" }, new[] { items[0].Name, items[1].Name });
        }
    }
}
