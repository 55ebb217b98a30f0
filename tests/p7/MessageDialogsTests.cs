using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Boxes = DOLCEFKCGCGEJGGIMEADOCIGBJMAIHEEGGAN.MessageDialogs;
using Melvemex.Shared.General.LanguageSystem;
using Xunit;

namespace Tests.P7
{
    /// <summary>
    /// The message dialogs ask and confirm through WinForms boxes; here a timer presses the
    /// button as a user would.
    /// </summary>
    public class MessageDialogsTests
    {
        private static T Press<T>(string buttonText, Func<T> show)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(item => item.Modal);
                Button button = form?.Controls.OfType<Button>().FirstOrDefault(item => item.Visible && item.Text == buttonText);
                if (button != null)
                {
                    timer.Stop();
                    button.PerformClick();
                }
            };
            timer.Start();
            try
            {
                return show();
            }
            finally
            {
                timer.Dispose();
            }
        }

        [Fact]
        public void ConfirmAnswersWithTheButtonPressed()
        {
            Assert.True(Press(Boxes.MessageCaptionYes, () => Boxes.AskYesNo("Place the switch range?")));
            Assert.False(Press(Boxes.MessageCaptionNo, () => Boxes.AskYesNo("Place the switch range?")));
        }

        [Fact]
        public void YesToAllAnswersLaterQuestionsWithoutAsking()
        {
            bool yesToAll = false;
            bool cancelled = false;
            Assert.True(Press(Boxes.MessageCaptionYesToAll, () => Boxes.AskYesToAllNoCancel("Replace?", ref yesToAll, ref cancelled)));
            Assert.True(yesToAll);
            Assert.True(Boxes.AskYesToAllNoCancel("Replace the next one?", ref yesToAll, ref cancelled));
            Assert.False(cancelled);
        }

        [Fact]
        public void MessageDialogReturnsTheResultOfItsButton()
        {
            MsgDlgBtn result = Press(Boxes.MessageCaptionNo, () => Boxes.ShowMessageDialog(MsgDlgType.mtWarning, 1 | 2, "Caption", "Title", "Description", new StringBuilder("details")));
            Assert.Equal(MsgDlgBtn.mbNo, result);
        }
    }
}
