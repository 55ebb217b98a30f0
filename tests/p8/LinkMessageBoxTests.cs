using System.Linq;
using System.Windows.Forms;
using FBCANJMDOHEDLPNNNGCMBPIOMLCCNCGECHCI;
using Melvemex.Shared.General.UserinterfaceLayer.Messages;
using Xunit;

namespace Tests.P8
{
    [Collection("WinForms")]
    public class LinkMessageBoxTests
    {
        [Fact]
        public void LinkBoxShowsTheLinkAndReturnsTheClickedButton()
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
                Assert.Contains(shown.Controls.OfType<LinkLabel>(), link => link.Visible && link.Text == "Details");
                shown.Controls.OfType<Button>().Single(button => button.Visible && button.Text == DOLCEFKCGCGEJGGIMEADOCIGBJMAIHEEGGAN.MessageDialogs.MessageCaptionNo).PerformClick();
            };
            timer.Start();

            StabiMessageBoxResult result = LinkMessageBox.ShowMessage("Message", "Caption", StabiDialogButtons.YesNo, MessageBoxIcon.Question,
                new UrlLink("Details", "http://127.0.0.1/"));

            Assert.Equal(StabiMessageBoxResult.No, result);
            Assert.True(shown.Width <= 800);
        }
    }
}
