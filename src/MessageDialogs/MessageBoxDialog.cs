/*
 * Shows a modal message box with a caption, wrapped text, an optional embedded icon image and a
 * chosen subset of eight localized buttons, then returns which button was pressed. ShowMessage
 * drives the sequence: it sets text, caption, icon and button set, then calls UpdateSize.
 * UpdateSize depends on the icon image and on the visibility flags and common button width that
 * UpdateButtons computes, so both setters must run before it. The button array, the visibility
 * flags and the count are shared by index between UpdateButtons and UpdateSize. Each click handler
 * stores its specific result and sets DialogResult, which ends ShowDialog.
 */
using DorriZo;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MessageResources = DOLCEFKCGCGEJGGIMEADOCIGBJMAIHEEGGAN.MessageDialogs;

namespace MessageDialogs
{
    public class MessageBoxDialog : Form
    {
        /// <summary>
        /// Starts as Cancel, so closing the window without clicking a button reports Cancel.
        /// </summary>
        private Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiMessageBoxResult result;

        private Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiDialogButtons dialogButtons;

        private MessageBoxIcon icon;

        /// <summary>
        /// Index order here is fixed by the constructor and must match the indices used in
        /// UpdateButtons and the right-to-left placement in UpdateSize.
        /// </summary>
        protected System.Windows.Forms.Button[] buttons;

        /// <summary>
        /// Parallel to buttons: entry i says whether buttons[i] is shown for the current button
        /// set.
        /// </summary>
        protected bool[] buttonVisible;

        /// <summary>
        /// Holds 1 until UpdateButtons recounts it; UpdateSize uses it to size the button row.
        /// </summary>
        protected int visibleButtonCount;

        /// <summary>
        /// Static, so it applies to every dialog shown afterwards; zero means no explicit owner and
        /// ShowMessage falls back to the process main window.
        /// </summary>
        public static nint OwnerHandle;

        public MessageBoxDialog()
        {
            result = Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiMessageBoxResult.Cancel;
            visibleButtonCount = 1;
            InitializeComponent();
            // Indices 0 to 7 are OK, Yes, YesToAll, No, NoToAll, Ignore, Cancel, Remove, which is
            // also their left-to-right order on screen.
            buttons = new System.Windows.Forms.Button[]
            {
                btnOk,
                btnYes,
                btnYesToAll,
                btnNo,
                btnNoToAll,
                btnIgnore,
                btnCancel,
                btnRemove,
            };
            buttonVisible = new bool[8];
            // Captions come from the resource strings and replace the designer texts, so the
            // widths UpdateButtons reads later come from these captions.
            btnOk.Text = MessageResources.MessageCaptionOK;
            btnYes.Text = MessageResources.MessageCaptionYes;
            btnYesToAll.Text = MessageResources.MessageCaptionYesToAll;
            btnNo.Text = MessageResources.MessageCaptionNo;
            btnNoToAll.Text = MessageResources.MessageCaptionNoToAll;
            btnIgnore.Text = MessageResources.MessageCaptionIgnore;
            btnCancel.Text = MessageResources.MessageCaptionCancel;
            btnRemove.Text = MessageResources.MessageCaptionRemove;
            // False makes the controls draw text through TextRenderer (GDI) instead of GDI+.
            btnOk.UseCompatibleTextRendering = false;
            btnYes.UseCompatibleTextRendering = false;
            btnYesToAll.UseCompatibleTextRendering = false;
            btnNo.UseCompatibleTextRendering = false;
            btnNoToAll.UseCompatibleTextRendering = false;
            btnIgnore.UseCompatibleTextRendering = false;
            btnCancel.UseCompatibleTextRendering = false;
            btnRemove.UseCompatibleTextRendering = false;
            lblText.UseCompatibleTextRendering = false;
        }
        public string LabelText
        {
            get
            {
                return this.lblText.Text;
            }
            set
            {
                this.lblText.Text = value;
            }
        }
        public System.Windows.Forms.MessageBoxIcon MessageIcon
        {
            get
            {
                return icon;
            }
            set
            {
                icon = value;
                // Setting the icon reloads the picture at once, which changes the width UpdateSize
                // will compute.
                UpdateIcon();
            }
        }
        public Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiMessageBoxResult Result
        {
            get
            {
                return result;
            }
            set
            {
                result = value;
            }
        }
        public Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiDialogButtons ShowButtons
        {
            get
            {
                return dialogButtons;
            }
            set
            {
                dialogButtons = value;
                // Setting the button set immediately recomputes visibility, count and the shared
                // button width.
                UpdateButtons();
            }
        }
        public static Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiMessageBoxResult ShowMessage(string text, string caption, Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiDialogButtons showButtons, System.Windows.Forms.MessageBoxIcon messageIcon)
        {
            using (MessageBoxDialog dialog = new MessageBoxDialog())
            {
                dialog.LabelText = text;
                dialog.Text = caption;
                dialog.MessageIcon = messageIcon;
                dialog.ShowButtons = showButtons;
                // The dialog becomes topmost only if some open form is, so it is not hidden behind
                // a topmost window.
                dialog.TopMost = Application.OpenForms.Cast<Form>().Any((Form form) => form.TopMost);
                // Must come after the icon and button setters, because the layout reads the image,
                // the visibility flags and the common button width.
                dialog.UpdateSize();
                // Owner choice: the static handle first, then this process's main window, else no
                // owner.
                if (OwnerHandle != IntPtr.Zero)
                {
                    WindowWrapper owner = new WindowWrapper(OwnerHandle);
                    dialog.ShowDialog(owner);
                }
                else
                {
                    nint mainWindowHandle = System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle;
                    if (mainWindowHandle != IntPtr.Zero)
                    {
                        WindowWrapper owner = new WindowWrapper(mainWindowHandle);
                        dialog.ShowDialog(owner);
                    }
                    else
                    {
                        dialog.ShowDialog();
                    }
                }
                // ShowDialog has returned by now; the value is read before the using block
                // disposes the form.
                return dialog.Result;
            }
        }
        /// <summary>
        /// Maps the button set to visibility flags, then gives every button the widest visible
        /// width, at least 75. Example: YesNoCancel shows indices 1, 3 and 6, so the count is 3; if
        /// the widest of those is 60, all eight become 75.
        /// </summary>
        private void UpdateButtons()
        {
            buttonVisible[0] = dialogButtons == Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiDialogButtons.OK || dialogButtons == Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiDialogButtons.OKCancel || dialogButtons == Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiDialogButtons.OKIgnoreCancel;
            buttonVisible[1] = dialogButtons == Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiDialogButtons.YesNo || dialogButtons == Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiDialogButtons.YesNoCancel || dialogButtons == Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiDialogButtons.YesYestoallNoCancel || dialogButtons == Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiDialogButtons.YesYestoallNoNotoallCancel;
            buttonVisible[2] = dialogButtons == Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiDialogButtons.YesYestoallNoCancel || dialogButtons == Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiDialogButtons.YesYestoallNoNotoallCancel;
            buttonVisible[3] = dialogButtons == Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiDialogButtons.YesNo || dialogButtons == Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiDialogButtons.YesNoCancel || dialogButtons == Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiDialogButtons.YesYestoallNoCancel || dialogButtons == Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiDialogButtons.YesYestoallNoNotoallCancel;
            buttonVisible[4] = dialogButtons == Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiDialogButtons.YesYestoallNoNotoallCancel;
            buttonVisible[5] = dialogButtons == Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiDialogButtons.OKIgnoreCancel;
            buttonVisible[6] = dialogButtons == Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiDialogButtons.YesNoCancel || dialogButtons == Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiDialogButtons.YesYestoallNoCancel || dialogButtons == Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiDialogButtons.YesYestoallNoNotoallCancel || dialogButtons == Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiDialogButtons.RemoveCancel || dialogButtons == Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiDialogButtons.OKCancel || dialogButtons == Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiDialogButtons.OKIgnoreCancel;
            buttonVisible[7] = dialogButtons == Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiDialogButtons.RemoveCancel;
            visibleButtonCount = 0;
            int maxWidth = 75;
            for (int index = 0; index < 8; index++)
            {
                if (buttonVisible[index])
                {
                    visibleButtonCount++;
                    if (maxWidth < buttons[index].Width)
                    {
                        maxWidth = buttons[index].Width;
                    }
                }
            }
            // Hidden buttons are resized too, so btnCancel.Width equals the common width even when
            // Cancel is hidden; UpdateSize relies on that.
            for (int index = 0; index < 8; index++)
            {
                buttons[index].Width = maxWidth;
                buttons[index].Visible = buttonVisible[index];
            }
        }
        /// <summary>
        /// Error and Stop share Hand's enum value, Information shares Asterisk's and Warning shares
        /// Exclamation's, so they match these cases. Any other value, such as None, leaves the
        /// image null, and UpdateSize then drops the icon's space.
        /// </summary>
        private void UpdateIcon()
        {
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            Stream stream = null;
            switch (icon)
            {
                case MessageBoxIcon.Hand:
                    stream = executingAssembly.GetManifestResourceStream("DorriZo.ixbefen_error.png");
                    break;
                case MessageBoxIcon.Asterisk:
                    stream = executingAssembly.GetManifestResourceStream("DorriZo.ixbefen_info.png");
                    break;
                case MessageBoxIcon.Question:
                    stream = executingAssembly.GetManifestResourceStream("DorriZo.ixbefen_question.png");
                    break;
                case MessageBoxIcon.Exclamation:
                    stream = executingAssembly.GetManifestResourceStream("DorriZo.ixbefen_exclamation.png");
                    break;
            }
            if (stream != null)
            {
                pictureBox.Image = System.Drawing.Image.FromStream(stream);
                return;
            }
            pictureBox.Image = null;
        }
        /// <summary>
        /// Sizes the form to the button row and the wrapped text, caps it at half the screen,
        /// centres text and icon above the buttons, then lays the visible buttons out from the
        /// right edge and picks the Enter and Escape buttons.
        /// </summary>
        protected virtual void UpdateSize()
        {
            // Button row width with 5-pixel gaps. Example: 3 buttons of 75 give 225 + 10 = 235;
            // zero buttons give 0.
            int num = this.visibleButtonCount * this.btnCancel.Width + ((this.visibleButtonCount > 0) ? (5 * (this.visibleButtonCount - 1)) : 0);
            using (Graphics graphics = base.CreateGraphics())
            {
                SizeF sizeF = graphics.MeasureString(this.lblText.Text, this.lblText.Font);
                // Minimum form width from the buttons plus 24 of margin, at least 100; 235 gives
                // 259.
                int value = (num + 24 < 100) ? 100 : (num + 24);
                // Wrap width is the unwrapped text width plus 5, capped at half the primary screen
                // width minus 62; on a 1920-pixel screen the cap is 898.
                int value2 = (int)((sizeF.Width + 5f < (float)(Screen.PrimaryScreen.Bounds.Width / 2 - 62)) ? (sizeF.Width + 5f) : (float)(Screen.PrimaryScreen.Bounds.Width / 2 - 62));
                sizeF = graphics.MeasureString(this.lblText.Text, this.lblText.Font, value2);
                // Height 0 leaves the height unlimited, so the auto-sized label wraps at this
                // width and grows downward.
                this.lblText.MaximumSize = new Size((int)sizeF.Width + 5, 0);
                // Label width plus 40 of margin, raised to the button minimum if smaller.
                int num2 = this.lblText.Size.Width + 40;
                if (num2 < value)
                {
                    num2 = value;
                }
                // With an image, the 32-pixel picture plus 6 of spacing is added (38) and the
                // label starts at x 50, right of the picture at x 12.
                if (this.pictureBox.Image != null)
                {
                    num2 += this.pictureBox.Width + 6;
                    this.lblText.Location = new Point(50, this.lblText.Location.Y);
                }
                else
                {
                    this.lblText.Location = new Point(12, this.lblText.Location.Y);
                }
                // The form is never narrower than 140.
                if (num2 >= 140)
                {
                    this.Width = num2;
                }
                else
                {
                    this.Width = 140;
                }
                // Label height plus 74 plus the button height and two 6-pixel margins. Example:
                // label 13 and button 23 give 13 + 74 + 35 = 122.
                int num3 = this.lblText.Size.Height + (74 + this.btnCancel.Height + 6 + 6);
                if (num3 < 24 + this.btnCancel.Height + 6 + 6)
                {
                    num3 = 24 + this.btnCancel.Height + 6 + 6;
                }
                // Capped at half the primary screen height.
                if (num3 > Screen.PrimaryScreen.Bounds.Height / 2)
                {
                    num3 = Screen.PrimaryScreen.Bounds.Height / 2;
                }
                this.Height = num3;
                // Buttons are anchored to the bottom, so btnCancel.Top already reflects the new
                // height; label and picture are centred in the space above it, clamped to 0 when
                // taller.
                value = (this.btnCancel.Top - this.lblText.Height) / 2;
                this.lblText.Top = ((value >= 0) ? value : 0);
                value = (this.btnCancel.Top - this.pictureBox.Height) / 2;
                this.pictureBox.Top = ((value >= 0) ? value : 0);
            }
            // The computed width and height are applied as the client area size.
            base.ClientSize = new Size(this.Width, this.Height);
            // Placement starts 12 pixels in from the right edge.
            int num4 = this.ClientSize.Width - 12;
            // Walking from index 7 down places the highest visible index rightmost. Example:
            // client width 400, YesNoCancel at 75 each puts Cancel at 313, No at 233 and Yes at
            // 153.
            for (int i = 7; i >= 0; i--)
            {
                if (this.buttonVisible[i])
                {
                    num4 -= this.buttons[i].Width;
                    this.buttons[i].Left = num4;
                    num4 -= 5;
                }
                // Escape and Enter map to Cancel and to Yes or OK only when visible; otherwise the
                // designer defaults stay. OK is checked last, so it wins if both it and Yes were
                // shown.
                if (this.buttons[i] == this.btnCancel && this.buttonVisible[i])
                {
                    base.CancelButton = this.btnCancel;
                }
                if (this.buttons[i] == this.btnYes && this.buttonVisible[i])
                {
                    base.AcceptButton = this.btnYes;
                }
                if (this.buttons[i] == this.btnOk && this.buttonVisible[i])
                {
                    base.AcceptButton = this.btnOk;
                }
            }
        }
        /// <summary>
        /// Setting DialogResult on a modal form closes it and makes ShowDialog return; the result
        /// field keeps the finer choice that DialogResult cannot express.
        /// </summary>
        private void btnYes_Click(object sender, EventArgs e)
        {
            this.result = Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiMessageBoxResult.Yes;
            base.DialogResult = DialogResult.Yes;
        }

        /// <summary>
        /// Reports DialogResult.Yes like the Yes button; only Result tells the two apart.
        /// </summary>
        private void btnYesToAll_Click(object sender, EventArgs e)
        {
            this.result = Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiMessageBoxResult.YesToAll;
            base.DialogResult = DialogResult.Yes;
        }

        private void btnIgnore_Click(object sender, EventArgs e)
        {
            this.result = Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiMessageBoxResult.Ignore;
            base.DialogResult = DialogResult.Ignore;
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            this.result = Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiMessageBoxResult.No;
            base.DialogResult = DialogResult.No;
        }

        /// <summary>
        /// Reports DialogResult.No like the No button; only Result tells the two apart.
        /// </summary>
        private void btnNoToAll_Click(object sender, EventArgs e)
        {
            this.result = Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiMessageBoxResult.NoToAll;
            base.DialogResult = DialogResult.No;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.result = Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiMessageBoxResult.Cancel;
            base.DialogResult = DialogResult.Cancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.result = Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiMessageBoxResult.OK;
            base.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Reports DialogResult.OK; only Result tells this apart from the OK button.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            this.result = Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiMessageBoxResult.Remove;
            base.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Activates the dialog on load so it takes focus when shown.
        /// </summary>
        private void MessageBoxDialog_Load(object sender, EventArgs e)
        {
            base.Activate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the picture box, label and eight buttons with designer sizes and texts; the
        /// constructor and UpdateSize overwrite the captions, widths, positions and form size. The
        /// Bottom and Right anchors keep the buttons on the lower edge when the height changes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageBoxDialog));
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.btnYes = new System.Windows.Forms.Button();
            this.btnYesToAll = new System.Windows.Forms.Button();
            this.btnNo = new System.Windows.Forms.Button();
            this.btnNoToAll = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblText = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnIgnore = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox).BeginInit();
            base.SuspendLayout();
            this.pictureBox.Location = new System.Drawing.Point(12, 12);
            this.pictureBox.Name = "pictureBox1";
            this.pictureBox.Size = new System.Drawing.Size(32, 32);
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            this.btnYes.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnYes.AutoSize = true;
            this.btnYes.Location = new System.Drawing.Point(177, 194);
            this.btnYes.Name = "btnNo";
            this.btnYes.Size = new System.Drawing.Size(36, 23);
            this.btnYes.TabIndex = 1;
            this.btnYes.Text = "Ja";
            this.btnYes.UseVisualStyleBackColor = true;
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            this.btnYesToAll.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnYesToAll.AutoSize = true;
            this.btnYesToAll.Location = new System.Drawing.Point(233, 194);
            this.btnYesToAll.Name = "btnNoToAll";
            this.btnYesToAll.Size = new System.Drawing.Size(61, 23);
            this.btnYesToAll.TabIndex = 2;
            this.btnYesToAll.Text = "Ja fr alle";
            this.btnYesToAll.UseVisualStyleBackColor = true;
            this.btnYesToAll.Click += new System.EventHandler(this.btnYesToAll_Click);
            this.btnNo.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnNo.AutoSize = true;
            this.btnNo.Location = new System.Drawing.Point(336, 194);
            this.btnNo.Name = "btnNoToAll";
            this.btnNo.Size = new System.Drawing.Size(39, 23);
            this.btnNo.TabIndex = 3;
            this.btnNo.Text = "Nej";
            this.btnNo.UseVisualStyleBackColor = true;
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            this.btnNoToAll.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnNoToAll.AutoSize = true;
            this.btnNoToAll.Location = new System.Drawing.Point(396, 194);
            this.btnNoToAll.Name = "btnNoToAll";
            this.btnNoToAll.Size = new System.Drawing.Size(60, 23);
            this.btnNoToAll.TabIndex = 4;
            this.btnNoToAll.Text = "Nej til alle";
            this.btnNoToAll.UseVisualStyleBackColor = true;
            this.btnNoToAll.Click += new System.EventHandler(this.btnNoToAll_Click);
            this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnCancel.AutoSize = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(462, 194);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(50, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Annuller";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.lblText.AutoSize = true;
            this.lblText.Location = new System.Drawing.Point(50, 9);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(272, 169);
            this.lblText.TabIndex = 6;
            this.lblText.Text = resources.GetString("lblText.Text");
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnOk.AutoSize = true;
            this.btnOk.Location = new System.Drawing.Point(44, 194);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(37, 23);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnRemove.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnRemove.AutoSize = true;
            this.btnRemove.Location = new System.Drawing.Point(313, 194);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(57, 23);
            this.btnRemove.TabIndex = 8;
            this.btnRemove.Text = "Fjern";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            this.btnIgnore.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnIgnore.AutoSize = true;
            this.btnIgnore.Location = new System.Drawing.Point(427, 194);
            this.btnIgnore.Name = "btnIgnore";
            this.btnIgnore.Size = new System.Drawing.Size(50, 23);
            this.btnIgnore.TabIndex = 9;
            this.btnIgnore.Text = "Ignorer";
            this.btnIgnore.UseVisualStyleBackColor = true;
            this.btnIgnore.Click += new System.EventHandler(this.btnIgnore_Click);
            base.AcceptButton = this.btnYes;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.CancelButton = this.btnCancel;
            base.ClientSize = new System.Drawing.Size(529, 229);
            base.Controls.Add(this.btnIgnore);
            base.Controls.Add(this.btnOk);
            base.Controls.Add(this.lblText);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnNoToAll);
            base.Controls.Add(this.btnNo);
            base.Controls.Add(this.btnYesToAll);
            base.Controls.Add(this.btnYes);
            base.Controls.Add(this.btnRemove);
            base.Controls.Add(this.pictureBox);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "MessageBoxDialog";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ixbefen CAD API";
            base.Load += new System.EventHandler(this.MessageBoxDialog_Load);
            ((System.ComponentModel.ISupportInitialize)this.pictureBox).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Button btnYesToAll;
        private System.Windows.Forms.Button btnNo;
        private System.Windows.Forms.Button btnNoToAll;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnIgnore;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Wraps a raw window handle as an IWin32Window so ShowDialog can take it as owner.
        /// </summary>
        private class WindowWrapper : System.Windows.Forms.IWin32Window
        {
            private nint handle;

            public WindowWrapper(nint windowHandle)
            {
                handle = windowHandle;
            }

            public nint Handle
            {
                get
                {
                    return handle;
                }
            }
        }
    }
}
