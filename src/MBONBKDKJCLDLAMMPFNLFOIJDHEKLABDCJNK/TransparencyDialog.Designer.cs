using System.ComponentModel;
using System.Windows.Forms;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
    public partial class TransparencyDialog
        : MyForm
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.lblNo3D = new System.Windows.Forms.Label();
            this.lbl3D = new System.Windows.Forms.Label();
            this.lblTransparent = new System.Windows.Forms.Label();
            this.chkColor = new System.Windows.Forms.CheckBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.trbTransparency = new System.Windows.Forms.TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.trbTransparency)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNo3D
            // 
            this.lblNo3D.Location = new System.Drawing.Point(130, 8);
            this.lblNo3D.Margin = new System.Windows.Forms.Padding(3);
            this.lblNo3D.Name = "lblNo3D";
            this.lblNo3D.Size = new System.Drawing.Size(102, 13);
            this.lblNo3D.TabIndex = 1;
            this.lblNo3D.Text = "no 3D";
            this.lblNo3D.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbl3D
            // 
            this.lbl3D.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.lbl3D.AutoSize = true;
            this.lbl3D.Location = new System.Drawing.Point(18, 8);
            this.lbl3D.Margin = new System.Windows.Forms.Padding(3);
            this.lbl3D.Name = "lbl3D";
            this.lbl3D.Size = new System.Drawing.Size(29, 13);
            this.lbl3D.TabIndex = 0;
            this.lbl3D.Text = "3D";
            // 
            // lblTransparent
            // 
            this.lblTransparent.AutoSize = true;
            this.lblTransparent.Location = new System.Drawing.Point(53, 72);
            this.lblTransparent.Name = "lblTransparent";
            this.lblTransparent.Size = new System.Drawing.Size(117, 13);
            this.lblTransparent.TabIndex = 2;
            this.lblTransparent.Text = "50% transparent";
            this.lblTransparent.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // chkColor
            // 
            this.chkColor.Location = new System.Drawing.Point(8, 97);
            this.chkColor.Name = "chkColor";
            this.chkColor.Size = new System.Drawing.Size(207, 22);
            this.chkColor.TabIndex = 4;
            this.chkColor.Text = "See eview in color";
            this.chkColor.CheckedChanged += new System.EventHandler(this.chkColor_CheckedChanged);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnApply.Location = new System.Drawing.Point(90, 125);
            this.btnApply.Margin = new System.Windows.Forms.Padding(0);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 5;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(168, 125);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // trbTransparency
            // 
            this.trbTransparency.Location = new System.Drawing.Point(7, 27);
            this.trbTransparency.Maximum = 100;
            this.trbTransparency.Name = "trbTransparency";
            this.trbTransparency.Size = new System.Drawing.Size(232, 45);
            this.trbTransparency.TabIndex = 3;
            this.trbTransparency.TickFrequency = 10;
            this.trbTransparency.Value = 50;
            this.trbTransparency.ValueChanged += new System.EventHandler(this.trbTransparency_ValueChanged);
            // 
            // TransparencyDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.btnApply;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(252, 156);
            this.Controls.Add(this.trbTransparency);
            this.Controls.Add(this.lblNo3D);
            this.Controls.Add(this.lbl3D);
            this.Controls.Add(this.lblTransparent);
            this.Controls.Add(this.chkColor);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Location = new System.Drawing.Point(442, 320);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "OPFGJBPIKJMJPHLKFOGPILFENKPCMHJNOFCP";
            this.Text = "BIM View Settings";
            this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.helpProvider.SetShowHelp(this, true);
            this.EscapePressed += new System.EventHandler(this.btnCancel_Click);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Dialog_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.trbTransparency)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolTip toolTip;
        internal System.Windows.Forms.Label lblNo3D;
        internal System.Windows.Forms.Label lbl3D;
        internal System.Windows.Forms.Label lblTransparent;
        internal System.Windows.Forms.CheckBox chkColor;
        private System.Windows.Forms.Button btnCancel;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.TrackBar trbTransparency;
        private System.Windows.Forms.Button btnApply;
    }
}
