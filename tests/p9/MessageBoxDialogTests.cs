using System.Linq;
using System.Windows.Forms;
using Melvemex.Shared.General.UserinterfaceLayer.Messages;
using MessageDialogs;
using Xunit;

namespace Tests.P9
{
    /// <summary>
    /// The message box shows the buttons of its choice and returns the one pressed.
    /// </summary>
    public class MessageBoxDialogTests
    {
        [Fact]
        public void PressedButtonIsTheResult()
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<MessageBoxDialog>().FirstOrDefault();
                var no = typeof(MessageBoxDialog).GetField("btnNo", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(dialog) as Button;
                if (no != null && no.Visible) { timer.Stop(); no.PerformClick(); }
            };
            timer.Start();
            Assert.Equal(StabiMessageBoxResult.No, MessageBoxDialog.ShowMessage("text", "caption", StabiDialogButtons.YesNoCancel, MessageBoxIcon.Question));
            timer.Dispose();
        }

        [Fact]
        public void TheMessageShowsItsIcon()
        {
            System.Drawing.Image shown = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<MessageBoxDialog>().FirstOrDefault();
                if (dialog == null) return;
                timer.Stop();
                shown = dialog.Controls.OfType<PictureBox>().Single().Image;
                dialog.Close();
            };
            timer.Start();
            MessageBoxDialog.ShowMessage("text", "caption", StabiDialogButtons.OK, MessageBoxIcon.Exclamation);
            timer.Dispose();

            Assert.NotNull(shown);
        }

        [Fact]
        public void ClosingWithoutAButtonIsCancel()
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<MessageBoxDialog>().FirstOrDefault();
                if (dialog != null) { timer.Stop(); dialog.Close(); }
            };
            timer.Start();
            Assert.Equal(StabiMessageBoxResult.Cancel, MessageBoxDialog.ShowMessage("text", "caption", StabiDialogButtons.OK, MessageBoxIcon.None));
            timer.Dispose();
        }
    }
}
