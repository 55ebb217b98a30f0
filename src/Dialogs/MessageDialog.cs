/*
 * Implements a Windows Forms message dialog with up to six configurable buttons, an optional icon,
 * a title, a description and a collapsible details box. Callers set the caption, title,
 * description, button texts and result tags and append details first. They then call one of the
 * Show methods, which picks the icon and runs LayoutDialog; the form itself is displayed
 * separately. LayoutDialog widens the form as needed, stacks the labels, right-aligns the buttons
 * and records the collapsed and expanded heights that ToggleDetails switches between. A button
 * click stores that button's tag in Result and closes the dialog with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Melvemex.Shared.General.LanguageSystem;
using Lang = ProtectedText.TextStore;
using Translation;

namespace Dialogs
{
    public class MessageDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds button1 to button6 in the order LayoutDialog places them from the right edge, so
        /// button1 ends up rightmost; public indexes 1 to 6 map to slots 0 to 5.
        /// </summary>
        private Button[] buttons;
        private Translator translator;
        /// <summary>
        /// Stays mbCancel unless a button click replaces it, so closing the window any other way
        /// reports mbCancel.
        /// </summary>
        private MsgDlgBtn result;
        private int initialWidth;
        /// <summary>
        /// Client heights computed by LayoutDialog: collapsed ends just below the button row,
        /// expanded also includes the details box.
        /// </summary>
        private int collapsedHeight;
        private int expandedHeight;
        private bool detailsVisible;
        private string viewDetailsText;
        private string hideDetailsText;
        /// <summary>
        /// Stays null until AddDetails is first called; null and empty both mean no details button
        /// is shown.
        /// </summary>
        private StringBuilder details;
        private string caption;
        private string title;
        private string description;
        private System.ComponentModel.IContainer components;
        private Label titleLabel;
        private Label descriptionLabel;
        private Button button1;
        private Button button2;
        private Button button3;
        private Button button4;
        private Button button5;
        private Button button6;
        private Button detailsButton;
        private TextBox detailsTextBox;
        private PictureBox iconPictureBox;

        public MessageDialog()
        {
            ModuleInitialization.Bootstrapper.Initialize();

            // Initialize the last button pressed and the form.
            result = MsgDlgBtn.mbCancel;
            detailsVisible = true;
            // The texts are passed by reference below so the translator can replace them in place.
            viewDetailsText = Lang.Data(17080);
            hideDetailsText = Lang.Data(17114);

            caption = Lang.Data(17148);
            title = string.Empty;
            description = string.Empty;

            // Assign the buttons to an array.
            InitializeComponent();
            buttons = new Button[]
            {
                button1,
                button2,
                button3,
                button4,
                button5,
                button6
            };

            translator = TranslatorFactory.GetTranslator();

            iconPictureBox.Visible = false;
            initialWidth = this.Width;

            // Initialize the controls.
            for (int i = 0; i < buttons.Length; i++)
            {
                // Every button starts hidden with empty text, so a button appears only if
                // SetButtonText later gives it non-empty text.
                buttons[i].Text = string.Empty;
                buttons[i].Visible = false;
                // False makes the controls draw text with GDI TextRenderer rather than GDI+.
                buttons[i].UseCompatibleTextRendering = false;
            }

            titleLabel.UseCompatibleTextRendering = false;
            descriptionLabel.UseCompatibleTextRendering = false;

            translator.Translate(1095500782, ref viewDetailsText);
            translator.Translate(1095500781, ref hideDetailsText);
        }

        public string FormCaption
        {
            get { return caption; }
            set { caption = value; }
        }

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// Indexes are one-based; anything outside 1 to 6 returns an empty string instead of
        /// throwing.
        /// </summary>
        public string GetButtonText(int index)
        {
            if (index >= 1 && index <= 6)
            {
                return buttons[index - 1].Text;
            }

            return string.Empty;
        }

        public void SetButtonText(int index, string text)
        {
            if (index >= 1 && index <= 6)
            {
                buttons[index - 1].Text = text;
            }
        }

        /// <summary>
        /// Returns the MsgDlgBtn stored in the button's Tag, or mbCancel for an index outside 1 to
        /// 6.
        /// </summary>
        public MsgDlgBtn GetButtonResult(int index)
        {
            if (index >= 1 && index <= 6)
            {
                return (MsgDlgBtn)buttons[index - 1].Tag;
            }

            return MsgDlgBtn.mbCancel;
        }

        public void SetButtonResult(int index, MsgDlgBtn buttonResult)
        {
            if (index >= 1 && index <= 6)
            {
                buttons[index - 1].Tag = buttonResult;
            }
        }

        /// <summary>
        /// Appends text with no separator, so callers must supply their own line breaks between
        /// entries.
        /// </summary>
        public void AddDetails(string text)
        {
            if (details == null)
            {
                details = new StringBuilder();
            }

            details.Append(text);
        }

        public MsgDlgBtn Result
        {
            get { return result; }
        }

        /// <summary>
        /// In the MessageBoxIcon enum, Error equals Hand, Information equals Asterisk and Warning
        /// equals Exclamation, so the four Show methods reach these cases. For None no stream is
        /// found, the image is cleared and the picture box keeps its visibility.
        /// </summary>
        protected void SetIcon(MessageBoxIcon icon)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            Stream stream = null;

            switch (icon)
            {
                case MessageBoxIcon.Hand:
                    stream = assembly.GetManifestResourceStream(Lang.Data(17180));
                    break;

                case MessageBoxIcon.Asterisk:
                    stream = assembly.GetManifestResourceStream(Lang.Data(17306));
                    break;

                case MessageBoxIcon.Question:
                    stream = assembly.GetManifestResourceStream(Lang.Data(17444));
                    break;

                case MessageBoxIcon.Exclamation:
                    stream = assembly.GetManifestResourceStream(Lang.Data(17584));
                    break;
            }

            if (stream != null)
            {
                iconPictureBox.Image = Image.FromStream(stream);
                iconPictureBox.Visible = true;
            }
            else
            {
                iconPictureBox.Image = null;
            }
        }

        /// <summary>
        /// Places the button so its right edge sits 5 pixels left of right and returns its new Left
        /// as the next right edge. For example, right 520 and width 95 give x = 420; the next
        /// button then lands at 320. Expects the button's Tag to hold a MsgDlgBtn.
        /// </summary>
        protected int PlaceButton(Button button, int right, int top)
        {
            button.Visible = true;
            button.Location = new Point((right - (button.Width + 5)), top);

            // Only the first placed OK, Retry or Yes button becomes the Enter button, and only the
            // first Cancel or No button becomes the Escape button.
            if (this.AcceptButton == null)
            {
                if ((MsgDlgBtn)button.Tag == MsgDlgBtn.mbOK)
                {
                    this.AcceptButton = button;
                }
                else if ((MsgDlgBtn)button.Tag == MsgDlgBtn.mbRetry)
                {
                    this.AcceptButton = button;
                }
                else if ((MsgDlgBtn)button.Tag == MsgDlgBtn.mbYes)
                {
                    this.AcceptButton = button;
                }
            }

            if (this.CancelButton == null)
            {
                if ((MsgDlgBtn)button.Tag == MsgDlgBtn.mbCancel)
                {
                    this.CancelButton = button;
                }
                else if ((MsgDlgBtn)button.Tag == MsgDlgBtn.mbNo)
                {
                    this.CancelButton = button;
                }
            }

            return button.Left;
        }

        protected void ToggleDetails()
        {
            detailsVisible = !detailsVisible;

            if (detailsVisible)
            {
                detailsButton.Text = hideDetailsText;
                this.ClientSize = new Size(this.ClientSize.Width, expandedHeight);
                detailsTextBox.Visible = true;
            }
            else
            {
                detailsButton.Text = viewDetailsText;
                this.ClientSize = new Size(this.ClientSize.Width, collapsedHeight);
                detailsTextBox.Visible = false;
            }
        }

        /// <summary>
        /// Lays the dialog out but does not display it; set all texts, results and details first,
        /// because LayoutDialog reads them.
        /// </summary>
        public void ShowWarning()
        {
            SetIcon(MessageBoxIcon.Warning);
            LayoutDialog();
        }

        public void ShowError()
        {
            SetIcon(MessageBoxIcon.Error);
            LayoutDialog();
        }

        public void ShowQuestion()
        {
            SetIcon(MessageBoxIcon.Question);
            LayoutDialog();
        }

        public void ShowInformation()
        {
            SetIcon(MessageBoxIcon.Information);
            LayoutDialog();
        }

        public void ShowPlain()
        {
            SetIcon(MessageBoxIcon.None);
            LayoutDialog();
        }

        /// <summary>
        /// Computes the whole layout from the current property values.
        /// </summary>
        private void LayoutDialog()
        {
            this.Text = caption;

            int left = 56;
            int top = 24;
            int buttonCount, requiredWidth;

            detailsButton.Width = 95;

            for (int i = 0; i < 6; i++)
            {
                buttons[i].Width = 95;
            }

            buttonCount = 0;
            // The minimum width is the 56-pixel left margin plus 7, plus each visible button and
            // the gaps between them. For example, details plus two buttons gives 63 + 100 + 190 +
            // 10 = 263.
            requiredWidth = left + 7;

            if (details != null && details.Length > 0)
            {
                buttonCount += 1;
                requiredWidth = requiredWidth + (detailsButton.Width + 5);
            }

            for (int i = 0; i < 6; i++)
            {
                if (!string.IsNullOrEmpty(buttons[i].Text))
                {
                    buttonCount += 1;
                    requiredWidth += buttons[i].Width;
                }
            }

            requiredWidth += 5 * (buttonCount - 1);

            if (this.Width < requiredWidth)
            {
                this.Width = requiredWidth;
            }

            if (!string.IsNullOrEmpty(title))
            {
                titleLabel.Visible = true;
                // A height of 0 leaves the height unbounded, so the AutoSize label wraps at this
                // width and grows downward; its resulting Height then moves top down.
                titleLabel.MaximumSize = new Size(this.ClientSize.Width - titleLabel.Left - 10, 0); // Set the max and min for the text to the proper width.
                titleLabel.MinimumSize = new Size(this.ClientSize.Width - titleLabel.Left - 10, 0);
                titleLabel.Text = title;
                titleLabel.Left = left;
                titleLabel.Top = top;

                // Get the display height.
                top = titleLabel.Top + titleLabel.Height + 11;
            }
            else
            {
                titleLabel.Visible = false;
            }

            // Description text.
            if (!string.IsNullOrEmpty(description))
            {
                descriptionLabel.Visible = true;
                descriptionLabel.MaximumSize = new Size(this.ClientSize.Width - descriptionLabel.Left - 10, 0); // Set the max and min for the text to the proper width.
                descriptionLabel.MinimumSize = new Size(this.ClientSize.Width - descriptionLabel.Left - 10, 0);
                descriptionLabel.Text = description;
                descriptionLabel.Left = left;
                descriptionLabel.Top = top;

                // Get the display height.
                top = descriptionLabel.Top + descriptionLabel.Height + 11;
            }
            else
            {
                descriptionLabel.Visible = false;
            }

            // Add a little spacing.
            top = top + 3;

            // This case is reached, for example, with a 13-pixel title and no description: 24 + 13
            // + 11 + 3 = 51, so the button row is pushed 14 pixels lower.
            if (top == 51)
            {
                top = top + 14;
            }

            // View detail button.
            if (details != null && details.Length > 0)
            {
                detailsButton.Visible = true;
                detailsButton.Top = top;
                // The details button stays at the left margin while the result buttons are stacked
                // from the right.
                detailsButton.Left = left;
            }
            else
            {
                detailsButton.Visible = false;
            }

            // Add the buttons (starting from the right).
            left = ClientSize.Width - 7;

            for (int i = 0; i < 6; i++)
            {
                if (!string.IsNullOrEmpty(buttons[i].Text))
                {
                    // Each placed button's Left becomes the right edge for the next one, so
                    // buttons run right to left in array order.
                    left = PlaceButton(buttons[i], left, top);
                }
            }

            // Add to the display.
            top = top + button1.Height + 7;

            // Save the height for the viewing details.
            collapsedHeight = top;

            // Add to the display.
            top = top + 7;

            // Sets the text, width and height.
            detailsTextBox.Text = string.Empty;
            detailsTextBox.Top = top;
            detailsTextBox.Left = 7;
            detailsTextBox.Width = this.ClientSize.Width - 14;
            detailsTextBox.Height = 171;

            if (details != null && details.Length > 0)
            {
                detailsTextBox.Text = details.ToString();
            }

            // With the 23-pixel designer button height, expandedHeight equals collapsedHeight + 7
            // + 171 + 7.
            expandedHeight = top + detailsTextBox.Height + 7;

            // Forcing the flag to true means the following toggle always ends collapsed, whatever
            // state a previous layout left.
            detailsVisible = true;
            this.ToggleDetails();
        }

        private void Button_Click(object sender, System.EventArgs e)
        {
            // Every button closes the dialog with DialogResult.OK, so callers tell the buttons
            // apart only through Result.
            result = (MsgDlgBtn)((System.Windows.Forms.Button)sender).Tag;
            this.DialogResult = DialogResult.OK;
        }

        private void DetailsButton_Click(object sender, System.EventArgs e)
        {
            this.ToggleDetails();
        }

        /// <summary>
        /// Focus goes to the Enter button chosen by PlaceButton, or to the Escape button if there
        /// is none; this only works if a Show method has run before the form loads.
        /// </summary>
        private void Dialog_Load(object sender, System.EventArgs e)
        {
            if (this.AcceptButton != null)
            {
                ((Button)this.AcceptButton).Focus();
            }
            else if (this.CancelButton != null)
            {
                ((Button)this.CancelButton).Focus();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the designer defaults; the constructor and LayoutDialog overwrite the button texts,
        /// visibility, positions and sizes before display.
        /// </summary>
        private void InitializeComponent()
        {
            this.titleLabel = new System.Windows.Forms.Label();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.detailsButton = new System.Windows.Forms.Button();
            this.detailsTextBox = new System.Windows.Forms.TextBox();
            this.iconPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).BeginInit();
            this.SuspendLayout();
            // titleLabel
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new System.Drawing.Font(Lang.Data(17714), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.Location = new System.Drawing.Point(50, 21);
            this.titleLabel.Name = Lang.Data(17758);
            this.titleLabel.Size = new System.Drawing.Size(45, 13);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = Lang.Data(17758);
            // descriptionLabel
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new System.Drawing.Point(50, 55);
            this.descriptionLabel.Name = Lang.Data(17778);
            this.descriptionLabel.Size = new System.Drawing.Size(70, 13);
            this.descriptionLabel.TabIndex = 1;
            this.descriptionLabel.Text = Lang.Data(17778);
            // button1
            this.button1.Location = new System.Drawing.Point(53, 88);
            this.button1.Name = Lang.Data(17810);
            this.button1.Size = new System.Drawing.Size(95, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = Lang.Data(17810);
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.Button_Click);
            // button2
            this.button2.Location = new System.Drawing.Point(154, 88);
            this.button2.Name = Lang.Data(17834);
            this.button2.Size = new System.Drawing.Size(95, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = Lang.Data(17834);
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.Button_Click);
            // button3
            this.button3.Location = new System.Drawing.Point(255, 88);
            this.button3.Name = Lang.Data(17858);
            this.button3.Size = new System.Drawing.Size(95, 23);
            this.button3.TabIndex = 4;
            this.button3.Text = Lang.Data(17858);
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.Button_Click);
            // button4
            this.button4.Location = new System.Drawing.Point(53, 117);
            this.button4.Name = Lang.Data(17882);
            this.button4.Size = new System.Drawing.Size(95, 23);
            this.button4.TabIndex = 5;
            this.button4.Text = Lang.Data(17882);
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.Button_Click);
            // button5
            this.button5.Location = new System.Drawing.Point(154, 117);
            this.button5.Name = Lang.Data(17906);
            this.button5.Size = new System.Drawing.Size(95, 23);
            this.button5.TabIndex = 6;
            this.button5.Text = Lang.Data(17906);
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.Button_Click);
            // button6
            this.button6.Location = new System.Drawing.Point(255, 117);
            this.button6.Name = Lang.Data(17930);
            this.button6.Size = new System.Drawing.Size(95, 23);
            this.button6.TabIndex = 7;
            this.button6.Text = Lang.Data(17930);
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.Button_Click);
            // detailsButton
            this.detailsButton.Location = new System.Drawing.Point(420, 117);
            this.detailsButton.Name = Lang.Data(17954);
            this.detailsButton.Size = new System.Drawing.Size(95, 23);
            this.detailsButton.TabIndex = 8;
            this.detailsButton.Text = Lang.Data(17954);
            this.detailsButton.UseVisualStyleBackColor = true;
            this.detailsButton.Click += new System.EventHandler(this.DetailsButton_Click);
            // detailsTextBox
            this.detailsTextBox.Location = new System.Drawing.Point(12, 157);
            this.detailsTextBox.Multiline = true;
            this.detailsTextBox.Name = Lang.Data(17978);
            this.detailsTextBox.ReadOnly = true;
            this.detailsTextBox.Size = new System.Drawing.Size(503, 180);
            this.detailsTextBox.TabIndex = 9;
            // iconPictureBox
            this.iconPictureBox.Location = new System.Drawing.Point(14, 14);
            this.iconPictureBox.Name = Lang.Data(18002);
            this.iconPictureBox.Size = new System.Drawing.Size(32, 32);
            this.iconPictureBox.TabIndex = 10;
            this.iconPictureBox.TabStop = false;
            // MessageDialog
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(527, 349);
            this.Controls.Add(this.iconPictureBox);
            this.Controls.Add(this.detailsTextBox);
            this.Controls.Add(this.detailsButton);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.titleLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = Lang.Data(18034);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Lang.Data(18034);
            this.Load += new System.EventHandler(this.Dialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
