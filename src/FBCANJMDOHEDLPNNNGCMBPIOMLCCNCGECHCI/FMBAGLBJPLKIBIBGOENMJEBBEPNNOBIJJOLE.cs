using System.Diagnostics;
using System.Windows.Forms;

namespace FBCANJMDOHEDLPNNNGCMBPIOMLCCNCGECHCI
{
    /// <summary>
    /// The link shown in a LinkMessageBox: its text and the address opened when it is clicked.
    /// </summary>
    public class FMBAGLBJPLKIBIBGOENMJEBBEPNNOBIJJOLE
    {
        private readonly string target;

        public FMBAGLBJPLKIBIBGOENMJEBBEPNNOBIJJOLE(string text, string target)
        {
            Text = text;
            this.target = target;
        }

        public string Text { get; }

        public void OnLinkClick(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(target);
        }
    }
}
