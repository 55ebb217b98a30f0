namespace Melvemex.Shared.General.UserinterfaceLayer {
   partial class BreadcrumbItem {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
            this.pctArrowRight = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pctLogo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pctArrowRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // pctArrowRight
            // 
            this.pctArrowRight.Location = new System.Drawing.Point(5, 7);
            this.pctArrowRight.Name = "pctArrowRight";
            this.pctArrowRight.Size = new System.Drawing.Size(5, 9);
            this.pctArrowRight.TabIndex = 0;
            this.pctArrowRight.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(34, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(55, 13);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.TabStop = true;
            this.lblTitle.Text = "Default title";
            this.lblTitle.Click += new System.EventHandler(this.lblTitle_Click);
            this.lblTitle.SizeChanged += new System.EventHandler(this.lblTitle_SizeChanged);
            // 
            // pctLogo
            // 
            this.pctLogo.Location = new System.Drawing.Point(16, 3);
            this.pctLogo.Name = "pctLogo";
            this.pctLogo.Size = new System.Drawing.Size(16, 16);
            this.pctLogo.TabIndex = 2;
            this.pctLogo.TabStop = false;
            // 
            // BreadcrumbItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.pctLogo);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pctArrowRight);
            this.Name = "BreadcrumbItem";
            this.Size = new System.Drawing.Size(92, 22);
            ((System.ComponentModel.ISupportInitialize)(this.pctArrowRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

      }

      #endregion

      private System.Windows.Forms.PictureBox pctArrowRight;
      private System.Windows.Forms.Label lblTitle;
      private System.Windows.Forms.PictureBox pctLogo;

   }
}
