using System;
using System.Drawing;
using System.Windows.Forms;
using Melvemex.Shared.General.UserinterfaceLayer.Messages;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
    /// <summary>
    /// Message box with an icon, a text and up to eight buttons, one per StabiMessageBoxResult value
    /// (button i gives result i). Only the buttons ShowButtons names are shown, right-aligned at the
    /// bottom; Result holds the button that closed the box.
    /// </summary>
    public class JFEMLHMMKBDOKIIHEPNKLHPMLNOOJFAMAFOA : FIJGLPPDCKMJIFKEPFPFHCBDEJJOLLGFHMIG
    {
        private const int Spacing = 12;
        private readonly Label label;
        private readonly PictureBox picture;
        private MessageBoxIcon messageIcon;
        private StabiDialogButtons showButtons;

        /// <summary>
        /// Whether the button of the same index is shown.
        /// </summary>
        protected readonly bool[] AOCPCABFJAADDDHIKFEFABFNEGIPDIDPNFNC = new bool[8];

        /// <summary>
        /// The buttons, indexed by StabiMessageBoxResult.
        /// </summary>
        protected readonly Button[] NCCOPPGIPLJACGJMONHFDOJOGLDMBAJBEPHB = new Button[8];

        public JFEMLHMMKBDOKIIHEPNKLHPMLNOOJFAMAFOA()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            picture = new PictureBox { Location = new Point(Spacing, Spacing), Size = new Size(32, 32) };
            label = new Label { AutoSize = true, Location = new Point(2 * Spacing + 32, Spacing) };
            Controls.Add(picture);
            Controls.Add(label);
            for (int i = 0; i < NCCOPPGIPLJACGJMONHFDOJOGLDMBAJBEPHB.Length; i++)
            {
                var result = (StabiMessageBoxResult)i;
                var button = new Button { Text = result.ToString(), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, Visible = false };
                button.Click += (sender, e) => { Result = result; DialogResult = DialogResult.OK; };
                NCCOPPGIPLJACGJMONHFDOJOGLDMBAJBEPHB[i] = button;
                Controls.Add(button);
            }
            ShowButtons = StabiDialogButtons.OK;
        }

        public string LabelText
        {
            get { return label.Text; }
            set { label.Text = value; }
        }

        public MessageBoxIcon MessageIcon
        {
            get { return messageIcon; }
            set
            {
                messageIcon = value;
                picture.Image = GetIcon(value)?.ToBitmap();
            }
        }

        public StabiDialogButtons ShowButtons
        {
            get { return showButtons; }
            set
            {
                showButtons = value;
                Array.Clear(AOCPCABFJAADDDHIKFEFABFNEGIPDIDPNFNC, 0, AOCPCABFJAADDDHIKFEFABFNEGIPDIDPNFNC.Length);
                foreach (StabiMessageBoxResult result in GetResults(value))
                {
                    AOCPCABFJAADDDHIKFEFABFNEGIPDIDPNFNC[(int)result] = true;
                }
                // Closing the box with the window button gives Cancel when it is offered, else the
                // first button.
                Result = AOCPCABFJAADDDHIKFEFABFNEGIPDIDPNFNC[(int)StabiMessageBoxResult.Cancel] ? StabiMessageBoxResult.Cancel : GetResults(value)[0];
            }
        }

        public StabiMessageBoxResult Result { get; private set; }

        /// <summary>
        /// Fits the box to its text and lays the shown buttons out from the right.
        /// </summary>
        protected virtual void UpdateSize()
        {
            Size text = TextRenderer.MeasureText(label.Text ?? string.Empty, label.Font);
            int height = Math.Max(text.Height, picture.Height);
            int buttonsWidth = Spacing;
            for (int i = 0; i < NCCOPPGIPLJACGJMONHFDOJOGLDMBAJBEPHB.Length; i++)
            {
                if (AOCPCABFJAADDDHIKFEFABFNEGIPDIDPNFNC[i])
                {
                    buttonsWidth += NCCOPPGIPLJACGJMONHFDOJOGLDMBAJBEPHB[i].Width + Spacing / 2;
                }
            }
            ClientSize = new Size(Math.Max(label.Left + text.Width + Spacing, buttonsWidth + Spacing), Spacing + height + 2 * Spacing + NCCOPPGIPLJACGJMONHFDOJOGLDMBAJBEPHB[0].Height);
            int x = ClientSize.Width - Spacing;
            foreach (StabiMessageBoxResult result in new[] { StabiMessageBoxResult.Cancel, StabiMessageBoxResult.Remove, StabiMessageBoxResult.Ignore, StabiMessageBoxResult.NoToAll, StabiMessageBoxResult.No, StabiMessageBoxResult.YesToAll, StabiMessageBoxResult.Yes, StabiMessageBoxResult.OK })
            {
                Button button = NCCOPPGIPLJACGJMONHFDOJOGLDMBAJBEPHB[(int)result];
                button.Visible = AOCPCABFJAADDDHIKFEFABFNEGIPDIDPNFNC[(int)result];
                if (button.Visible)
                {
                    x -= button.Width;
                    button.Location = new Point(x, ClientSize.Height - Spacing - button.Height);
                    x -= Spacing / 2;
                }
            }
        }

        private static StabiMessageBoxResult[] GetResults(StabiDialogButtons buttons)
        {
            switch (buttons)
            {
                case StabiDialogButtons.OKCancel:
                    return new[] { StabiMessageBoxResult.OK, StabiMessageBoxResult.Cancel };
                case StabiDialogButtons.OKIgnoreCancel:
                    return new[] { StabiMessageBoxResult.OK, StabiMessageBoxResult.Ignore, StabiMessageBoxResult.Cancel };
                case StabiDialogButtons.YesNo:
                    return new[] { StabiMessageBoxResult.Yes, StabiMessageBoxResult.No };
                case StabiDialogButtons.YesNoCancel:
                    return new[] { StabiMessageBoxResult.Yes, StabiMessageBoxResult.No, StabiMessageBoxResult.Cancel };
                case StabiDialogButtons.YesYestoallNoCancel:
                    return new[] { StabiMessageBoxResult.Yes, StabiMessageBoxResult.YesToAll, StabiMessageBoxResult.No, StabiMessageBoxResult.Cancel };
                case StabiDialogButtons.YesYestoallNoNotoallCancel:
                    return new[] { StabiMessageBoxResult.Yes, StabiMessageBoxResult.YesToAll, StabiMessageBoxResult.No, StabiMessageBoxResult.NoToAll, StabiMessageBoxResult.Cancel };
                case StabiDialogButtons.RemoveCancel:
                    return new[] { StabiMessageBoxResult.Remove, StabiMessageBoxResult.Cancel };
                default:
                    return new[] { StabiMessageBoxResult.OK };
            }
        }

        private static Icon GetIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Hand:
                    return SystemIcons.Hand;
                case MessageBoxIcon.Question:
                    return SystemIcons.Question;
                case MessageBoxIcon.Exclamation:
                    return SystemIcons.Exclamation;
                case MessageBoxIcon.Asterisk:
                    return SystemIcons.Asterisk;
                default:
                    return null;
            }
        }
    }
}
