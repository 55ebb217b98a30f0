using System.Linq;
using System.Windows.Forms;
using DorriZo;
using FBCANJMDOHEDLPNNNGCMBPIOMLCCNCGECHCI;
using Xunit;

namespace Tests.P5
{
    [Collection("WinForms")]
    public class DialogMessengerTests
    {
        [Fact]
        public void ErrorIsShownWithTheViewLogLink()
        {
            LinkMessageBox shown = null;
            var timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                shown = Application.OpenForms.OfType<LinkMessageBox>().FirstOrDefault();
                if (shown == null)
                {
                    return;
                }
                timer.Stop();
                Assert.Contains(shown.Controls.OfType<LinkLabel>(), link => link.Visible && link.Text == ViewLogLink.CreateViewLogLink().Text);
                shown.Controls.OfType<Button>().Single(button => button.Visible).PerformClick();
            };
            timer.Start();

            DialogMessenger.ReportError("Failed");

            Assert.Equal("Failed", shown.LabelText);
        }
    }
}
