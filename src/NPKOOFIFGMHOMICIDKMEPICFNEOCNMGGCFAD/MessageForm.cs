/*
 * Shows a small modeless tool window with a title and message text while work runs, switching to
 * the wait cursor for the window's lifetime. Create builds and shows the form. Disposing it
 * through IDisposable restores the cursor that was current when the form was constructed.
 */
using System.Drawing;
using System.Windows.Forms;
using FBCANJMDOHEDLPNNNGCMBPIOMLCCNCGECHCI;
using MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK;

namespace NPKOOFIFGMHOMICIDKMEPICFNEOCNMGGCFAD
{
   public class MessageForm : Form, System.IDisposable
   {
      private Cursor OldCursor;

      private MessageForm()
      {
         InitializeComponent();

         OldCursor = Cursor.Current;
         Cursor.Current = Cursors.WaitCursor;
      }

      /// <summary>
      /// Show is non-modal, so Refresh paints the text at once, before the caller continues on the
      /// same thread.
      /// </summary>
      public static MessageForm Create(string title, string message)
      {
         var form = new MessageForm()
                        {
                           Text = title,
                           MessageLabel =
                           {
                              Text = message
                           }
                        };

         form.Show(Win32Window.Instance);
         form.Refresh();

         return form;
      }

      /// <summary>
      /// Runs when the form is disposed through IDisposable, as in a using block. Calling Dispose
      /// on a MessageForm-typed variable instead reaches Component.Dispose and does not restore the
      /// cursor.
      /// </summary>
      void System.IDisposable.Dispose()
      {
         Cursor.Current = OldCursor;

         Dispose();
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }

         base.Dispose(disposing);
      }

      /// <summary>
      /// ControlBox is false, so the user cannot close the window; it goes away when disposed.
      /// </summary>
      private void InitializeComponent()
      {
         this.containerPanel = new System.Windows.Forms.Panel();
         this.MessageLabel = new System.Windows.Forms.Label();
         this.containerPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // containerPanel
         // 
         this.containerPanel.AutoSize = true;
         this.containerPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.containerPanel.Controls.Add(this.MessageLabel);
         this.containerPanel.Location = new Point(0, 0);
         this.containerPanel.Margin = new System.Windows.Forms.Padding(10);
         this.containerPanel.Name = "containerPanel";
         this.containerPanel.Padding = new System.Windows.Forms.Padding(10);
         this.containerPanel.Size = new Size(88, 74);
         this.containerPanel.TabIndex = 0;
         // 
         // messageLabel
         // 
         this.MessageLabel.AutoSize = true;
         this.MessageLabel.Location = new Point(13, 21);
         this.MessageLabel.Margin = new System.Windows.Forms.Padding(10);
         this.MessageLabel.Name = "messageLabel";
         this.MessageLabel.Padding = new System.Windows.Forms.Padding(10);
         this.MessageLabel.Size = new Size(55, 33);
         this.MessageLabel.TabIndex = 0;
         this.MessageLabel.Text = "Message";
         // 
         // MessageForm
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.AutoSize = true;
         this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.ClientSize = new Size(284, 262);
         this.ControlBox = false;
         this.Controls.Add(this.containerPanel);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "MessageForm";
         this.ShowIcon = false;
         this.ShowInTaskbar = false;
         this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "MessageForm";
         this.containerPanel.ResumeLayout(false);
         this.containerPanel.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      private System.ComponentModel.IContainer components = null;
      private System.Windows.Forms.Panel containerPanel;
      private System.Windows.Forms.Label MessageLabel;
   }
}
