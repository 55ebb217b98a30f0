using System;
using System.Reflection;
using System.Windows.Forms;
using MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK;
using Xunit;

namespace Tests.JobTests
{
    /// <summary>
    /// The colour picker hands unhandled keys to its type-ahead search (SwiRaC.AutoSearchHandler).
    /// </summary>
    public class AutoSearchTests
    {
        [Fact]
        public void KeysTypedTogetherSearchAsOneTextAndPagingMovesByTheDropDownRows()
        {
            using (var edit = new AcadColorEdit())
            {
                edit.Properties.StandardAcadColors = true;
                MethodInfo keyUp = typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance);
                Func<string> selected = () => Convert.ToString(edit.Properties.Items[edit.SelectedIndex]);

                keyUp.Invoke(edit, new object[] { new KeyEventArgs(Keys.D2) });
                keyUp.Invoke(edit, new object[] { new KeyEventArgs(Keys.D5) });
                Assert.Equal("25", selected());

                keyUp.Invoke(edit, new object[] { new KeyEventArgs(Keys.Down) });
                Assert.Equal("26", selected());
                keyUp.Invoke(edit, new object[] { new KeyEventArgs(Keys.Prior) });
                Assert.Equal("19", selected());
            }
        }

        [Fact]
        public void NumPadDigitsSearchLikeTheDigitKeys()
        {
            using (var edit = new AcadColorEdit())
            {
                edit.Properties.StandardAcadColors = true;
                MethodInfo keyUp = typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance);

                keyUp.Invoke(edit, new object[] { new KeyEventArgs(Keys.NumPad2) });
                keyUp.Invoke(edit, new object[] { new KeyEventArgs(Keys.NumPad5) });
                Assert.Equal("25", Convert.ToString(edit.Properties.Items[edit.SelectedIndex]));
            }
        }

        [Fact]
        public void LookUpSearchTextThatNoItemStartsWithKeepsTheSelection()
        {
            using (var edit = new DevExpress.XtraEditors.LookUpEdit())
            {
                edit.Properties.DataSource = new[] { new { Name = "Lamp" }, new { Name = "Socket" } };
                edit.Properties.DisplayMember = "Name";
                edit.ItemIndex = 0;

                new LookUpEditAutoSearchHelper(edit).HandleKeyDown(new KeyEventArgs(Keys.X), true);
                Assert.Equal(0, edit.ItemIndex);
            }
        }

        [Fact]
        public void LookUpKeysTypedTogetherSearchAsOneText()
        {
            using (var edit = new DevExpress.XtraEditors.LookUpEdit())
            {
                edit.Properties.DataSource = new[] { new { Name = "Lamp" }, new { Name = "Oven" }, new { Name = "Socket" } };
                edit.Properties.DisplayMember = "Name";
                var helper = new LookUpEditAutoSearchHelper(edit);

                helper.HandleKeyDown(new KeyEventArgs(Keys.S), true);
                helper.HandleKeyDown(new KeyEventArgs(Keys.O), true);
                Assert.Equal(2, edit.ItemIndex);
            }
        }

        [Fact]
        public void ComboBoxKeysTypedTogetherSearchAsOneText()
        {
            using (var edit = new DevExpress.XtraEditors.ComboBoxEdit())
            {
                edit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                edit.Properties.Items.AddRange(new object[] { "Lamp", "Oven", "Socket" });
                var helper = new ComboBoxEditAutoSearchHelper(edit);

                helper.HandleKeyDown(new KeyEventArgs(Keys.S), true);
                helper.HandleKeyDown(new KeyEventArgs(Keys.O), true);
                Assert.Equal(2, edit.SelectedIndex);
            }
        }
    }
}
