/*
 * Shows a modal dialog that asks for a translation as a vector string and for parameters to
 * ignore, separated by semicolons. The static constructor seeds a default translation from the
 * point (10000, 0, 0). Each new form fills its text boxes from the static last-accepted values.
 * While the user types, TextChanged handlers copy the box text into the properties. Accept writes
 * the properties back into the statics, so the next dialog opens with them.
 */
using System;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using DataTable = System.Data.DataTable;

using System.ComponentModel;
using System.Drawing;
using System.Data;
using Melvemex.MiriNor.Shared;

namespace PipelineMoving
{
    public class TranslationForm : Dialogs.BaseForm
    {
        /// <summary>
        /// These are shared by every instance, so accepted values carry over from one dialog to the
        /// next for as long as the type stays loaded.
        /// </summary>
        private static string lastTranslation;
        private static string lastIgnoreParameters;

        private string translation;
        private string ignoreParameters;

        public string Translation
        {
            get { return translation; }
            private set { translation = value; }
        }

        public string IgnoreParameters
        {
            get { return ignoreParameters; }
            private set { ignoreParameters = value; }
        }

        static TranslationForm()
        {
            Startup.Loader.Initialize();
            lastTranslation = Melvemex.MiriNor.Shared.Revit.BL.General.XYZstringHelper.xyzToString(new XYZ(10000d, 0d, 0d));
            lastIgnoreParameters = string.Empty;
        }

        public TranslationForm()
        {
            Startup.Loader.Initialize();
            InitializeComponent();
            translationTextBox.Text = lastTranslation;
            ignoreTextBox.Text = lastIgnoreParameters;
            // Translation is set directly because TextChanged fires only when the text actually
            // changes, so the handler may not have run here.
            Translation = translationTextBox.Text;
        }

        /// <summary>
        /// Translation is set from the box text by the constructor and the TextChanged handler;
        /// if it is still null, Cancel is returned without showing the form.
        /// </summary>
        public DialogResult ShowTranslationDialog(OwnerWindow owner)
        {
            if (Translation == null)
                return DialogResult.Cancel;
            else
                return ShowDialog(owner);
        }

        private void TranslationTextChanged(object sender, EventArgs e)
        {
            Translation = translationTextBox.Text;
        }

        private void OkClick(object sender, EventArgs e)
        {
            // Only Accept copies the values into the statics; a dialog closed any other way leaves
            // the previous ones in place.
            lastTranslation = Translation;
            lastIgnoreParameters = IgnoreParameters;
        }

        private void IgnoreTextChanged(object sender, EventArgs e)
        {
            IgnoreParameters = ignoreTextBox.Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label resultLabel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.TextBox translationTextBox;
        private System.Windows.Forms.TextBox ignoreTextBox;
        private System.Windows.Forms.Label ignoreLabel;

        private void InitializeComponent()
        {
            resultLabel = new System.Windows.Forms.Label();
            okButton = new System.Windows.Forms.Button();
            translationTextBox = new System.Windows.Forms.TextBox();
            ignoreTextBox = new System.Windows.Forms.TextBox();
            ignoreLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // resultLabel
            // 
            resultLabel.AutoSize = true;
            resultLabel.Location = new System.Drawing.Point(13, 13);
            resultLabel.Name = "result";
            resultLabel.Size = new System.Drawing.Size(95, 13);
            resultLabel.TabIndex = 2;
            resultLabel.Text = "Papeline moving";
            // 
            // okButton
            // 
            okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            okButton.Location = new System.Drawing.Point(207, 66);
            okButton.Name = "ok";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.TabIndex = 1;
            okButton.Text = "Accept";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(OkClick);
            // 
            // translationTextBox
            // 
            translationTextBox.Location = new System.Drawing.Point(182, 10);
            translationTextBox.Name = "textBox1";
            translationTextBox.Size = new System.Drawing.Size(100, 20);
            translationTextBox.TabIndex = 3;
            translationTextBox.TextChanged += new EventHandler(TranslationTextChanged);
            // 
            // ignoreTextBox
            // 
            ignoreTextBox.Location = new System.Drawing.Point(182, 40);
            ignoreTextBox.Name = "textBox2";
            ignoreTextBox.Size = new System.Drawing.Size(100, 20);
            ignoreTextBox.TabIndex = 4;
            ignoreTextBox.TextChanged += new EventHandler(IgnoreTextChanged);
            // 
            // ignoreLabel
            // 
            ignoreLabel.AutoSize = true;
            ignoreLabel.Location = new System.Drawing.Point(16, 43);
            ignoreLabel.Name = "label1";
            ignoreLabel.Size = new System.Drawing.Size(141, 13);
            ignoreLabel.TabIndex = 5;
            ignoreLabel.Text = "Ignored parameters (;semic.)";
            // 
            // TranslationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 98);
            this.Controls.Add(this.ignoreLabel);
            this.Controls.Add(this.ignoreTextBox);
            this.Controls.Add(this.translationTextBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.resultLabel);
            this.Name = "Translation";
            this.Text = "Papeline moving";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
