using System.Linq;
using System.Windows.Forms;
using GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP;
using MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK;
using Xunit;

namespace Tests.P3
{
    public class ListDialogTests
    {
        [Fact]
        public void ChosenEntryIsReturnedOnOk()
        {
            string preselected = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                ListDialog dialog = Application.OpenForms.OfType<ListDialog>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                {
                    return;
                }
                timer.Stop();
                ListBox list = dialog.Controls.OfType<ListBox>().Single();
                preselected = (string)list.SelectedItem;
                list.SelectedItem = "c";
                ((Button)dialog.AcceptButton).PerformClick();
            };
            timer.Start();

            string value = "b";
            Assert.True(ListDialog.Choose("Caption", "Message", new StringList { "a", "b", "c" }, ref value));
            Assert.Equal("b", preselected);
            Assert.Equal("c", value);
        }
    }
}
