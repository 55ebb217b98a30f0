/*
 * Shows a modal message box, owned by the Revit main window, that can carry an optional clickable
 * link at its bottom-left. ShowMessage fills in the text, icon and buttons, then either hides the
 * link or sets its text and click handler. It then calls UpdateSize before showing the dialog and
 * returns the result. UpdateSize widens the dialog when the link text would run into the leftmost
 * visible button.
 */
using DOLCEFKCGCGEJGGIMEADOCIGBJMAIHEEGGAN;
using MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK;
using Melvemex.Shared.General.UserinterfaceLayer.Messages;
using System.Drawing;
using System.Windows.Forms;

namespace FBCANJMDOHEDLPNNNGCMBPIOMLCCNCGECHCI
{
    public class LinkMessageBox: StabiMessageBox
    {
        private LinkLabel m_linkLabel;
        public LinkMessageBox()
        {
            m_linkLabel = new LinkLabel();
            m_linkLabel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            Controls.Add(m_linkLabel);
            m_linkLabel.AutoSize = true;
        }

        public static StabiMessageBoxResult ShowMessage(string labelText, string text, StabiDialogButtons buttons, MessageBoxIcon icon, DorriZo.MessageLink linkTag)
        {
            LinkMessageBox dialog = new LinkMessageBox();
			
            dialog.LabelText = labelText;
            dialog.Text = text;
            dialog.MessageIcon = icon;
            dialog.ShowButtons = buttons;

            if (linkTag == null)
            {
                dialog.m_linkLabel.Visible = false;
            }
            else
            {
                dialog.m_linkLabel.Text = linkTag.Text;
                dialog.m_linkLabel.LinkClicked += linkTag.OnLinkClick;
                // Puts the link 12 pixels in from the left and bottom edges of the client area,
                // based on the label's current height.
                dialog.m_linkLabel.Location = new Point(12, dialog.ClientSize.Height - dialog.m_linkLabel.Height - 12);
            }
			
            // Runs after the link text is set, since UpdateSize measures the link only when its
            // text is non-empty.
            dialog.UpdateSize();

            dialog.ShowDialog(new NativeOwnerWindow(RevitMainWindow.Instance.Handle));

            return dialog.Result;
        }

        /// <summary>
        /// Update the size and position of the dialog text box
        /// </summary>
        protected override void UpdateSize()
        {
            base.UpdateSize();

            if (!string.IsNullOrEmpty(m_linkLabel.Text))
            {
                using (Graphics graphics = CreateGraphics())
                {
                    SizeF size = graphics.MeasureString(m_linkLabel.Text, m_linkLabel.Font);

                    int leftMost = ClientSize.Width;
                    // Checks the eight button slots and keeps the smallest X of any visible
                    // button; if none is visible, leftMost stays at the client width.
                    for (int i = 7; i >= 0; i--)
                    {
                        if (buttonVisible[i])
                        {
                            if (leftMost > buttons[i].Location.X)
                            {
                                leftMost = buttons[i].Location.X;
                            }
                        }
                    }
                    int endX = m_linkLabel.Location.X + (int)size.Width + 5;

                    if (leftMost < endX)
                    {
                        int dif = endX - leftMost;
                        // Example: the link ends at 420 and the leftmost button starts at 380, so
                        // the width grows by 40, capped at 800.
                        Width = System.Math.Min(800, Width + dif);
                    }
                }
            }

        }
    }
}
