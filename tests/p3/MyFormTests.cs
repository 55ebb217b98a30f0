using System.Windows.Forms;
using MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK;
using Xunit;

namespace Tests.P3
{
    public class MyFormTests
    {
        private class Dialog : MyForm
        {
            public bool PressEscape() => ProcessDialogKey(Keys.Escape);
        }

        [Fact]
        public void EscapeTellsTheListenersAndClosesWithTheCancelButtonsResult()
        {
            using (var dialog = new Dialog())
            {
                var cancel = new Button { DialogResult = DialogResult.Abort };
                dialog.Controls.Add(cancel);
                dialog.CancelButton = cancel;
                bool told = false;
                dialog.EscapePressed += (sender, e) => told = true;
                dialog.Show();

                Assert.True(dialog.PressEscape());
                Assert.True(told);
                Assert.Equal(DialogResult.Abort, dialog.DialogResult);
                Assert.False(dialog.Visible);
            }
        }
    }
}
