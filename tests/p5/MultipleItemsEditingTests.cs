using System.Windows.Forms;
using DorriZo.UserControlElement;
using Melvemex.Shared.General.UserinterfaceLayer.General;
using Xunit;

namespace Tests.P5
{
    [Collection("WinForms")]
    public class MultipleItemsEditingTests
    {
        public class Item
        {
            public double Width { get; set; }
        }

        [Fact]
        public void NewValueIsWrittenToEveryEditedObject()
        {
            var items = new[] { new Item { Width = 1 }, new Item { Width = 2 } };
            using (var form = new Form())
            {
                var editor = new UserControlComboBoxNumeric { NumberType = EValidateType.Double, EditMemberPath = "Width" };
                var panel = new UserControl();
                panel.Controls.Add(editor);
                form.Controls.Add(panel);
                var unit = new ModificationUnit(form);
                unit.EditedObjects = items;

                Assert.False(unit.HasChanged);
                editor.ControlValue = 3.0;
                Assert.True(unit.HasChanged);
                unit.ApplyChanges();
            }

            Assert.Equal(new[] { 3.0, 3.0 }, new[] { items[0].Width, items[1].Width });
        }

        [Fact]
        public void EditorInsideAGroupBoxIsAppliedToo()
        {
            var items = new[] { new Item { Width = 1 }, new Item { Width = 2 } };
            using (var form = new Form())
            {
                var editor = new UserControlComboBoxNumeric { NumberType = EValidateType.Double, EditMemberPath = "Width" };
                var group = new GroupBox();
                group.Controls.Add(editor);
                form.Controls.Add(group);
                var unit = new ModificationUnit(form);
                unit.EditedObjects = items;

                editor.ControlValue = 4.0;
                Assert.True(unit.HasChanged);
                unit.ApplyChanges();
            }

            Assert.Equal(new[] { 4.0, 4.0 }, new[] { items[0].Width, items[1].Width });
        }
    }
}
