/*
 * Shows a modal list picker and hands back the chosen string. Choose sets the caption (a
 * translated default when none is given), message and empty-row option, then Execute fills and
 * preselects the list, shows the form and, on OK, copies Data_Value into the caller's ref string
 * before the dialog is disposed. The Load handler translates the button captions.
 */
using System;
using System.Windows.Forms;
using GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP;
using CALVARA;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// The ListDialog is a simple Dialog to show a list of option.
	/// </summary>
	public class ListDialog : MyForm
	{
		#region Private Variable

		/// <summary>
		/// When set, a translated placeholder row sits at the top of the list and reads back as an
		/// empty string.
		/// </summary>
		private bool showEmptyRow;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.ListBox listBox;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;

        #endregion

        public ListDialog()
        {
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            InitializeComponent();
        }

		private void ListBox_DoubleClick(object sender, System.EventArgs e)
		{
            try
            {
                // The Enabled check stops a double-click on the "no items" placeholder from
                // closing as OK; setting DialogResult closes the modal form.
                if (this.okButton.Enabled)
                {
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.Handle(ex);
            }
        }

		private void ListDialog_Load(object sender, System.EventArgs e)
		{
            this.okButton.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500646);
            this.cancelButton.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500645);
        }

		protected bool Execute(ref string value, GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.GGBFBEHGPHKBIHLFPJIIFBJIADIENIPCHBGL items)
		{
            try
            {
                // A null value is replaced by an empty string, which the caller also gets back if
                // the dialog is cancelled.
                if (value == null)
                {
                    value = string.Empty;
                }
                for (int i = 0; i < items.Count; i++)
                {
                    this.listBox.Items.Add(items[i]);
                }
                // Inserted after the items, so the empty row is always index 0.
                if (this.showEmptyRow)
                {
                    this.listBox.Items.Insert(0, CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500430));
                }
                // Computed before any placeholder is added, so with nothing to choose OK stays
                // disabled and the text added below cannot be selected.
                this.okButton.Enabled = (this.listBox.Items.Count != 0);
                if (this.listBox.Items.Count != 0)
                {
                    // Selects the current value if listed, else row 0, which is the empty row when
                    // ShowEmptyRow is set; value "B" in ["A","B"] selects index 1.
                    int num = this.listBox.Items.IndexOf(value);
                    if (num != -1)
                    {
                        this.listBox.SelectedIndex = num;
                    }
                    else if (this.listBox.Items.Count > 0)
                    {
                        this.listBox.SelectedIndex = 0;
                    }
                }
                else
                {
                    this.listBox.Items.Add(CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500428));
                }
                if (base.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Read here while the list box still exists; cancel, closing the window or a
                    // reported exception returns false.
                    value = this.Data_Value;
                    return true;
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.Handle(ex);
            }
            return false;
        }

        #region Properties

        public bool ShowEmptyRow
        {
            get
            {
                return this.showEmptyRow;
            }
            set
            {
                this.showEmptyRow = value;
            }
        }

        /// <summary>
        /// Gets the choosed value.
        /// </summary>
        /// <value>The choosed value.</value>
        public string Data_Value
        {
            get
            {
                // Non-string items yield null; the placeholder text maps back to an empty string.
                string text = this.listBox.Items[this.listBox.SelectedIndex] as string;
                if (this.showEmptyRow && text == CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500430))
                {
                    text = string.Empty;
                }
                return text;
            }
        }

        #endregion
        #region Other methods

        public static bool Choose(string caption, string message, GGBFBEHGPHKBIHLFPJIIFBJIADIENIPCHBGL items, ref string value)
        {
            return Choose(caption, message, items, ref value, false);
        }

        public static bool Choose(string caption, string message, GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.GGBFBEHGPHKBIHLFPJIIFBJIADIENIPCHBGL items, ref string value, bool showEmptyRow)
        {
            bool flag = false;
            // The using block disposes the dialog once Execute returns, so the selection must be
            // read inside Execute.
            using (ListDialog listDialog = new ListDialog())
            {
                if (string.IsNullOrEmpty(caption))
                {
                    listDialog.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500647);
                }
                else
                {
                    listDialog.Text = caption;
                }
                listDialog.messageLabel.Text = message;
                listDialog.ShowEmptyRow = showEmptyRow;
                flag = listDialog.Execute(ref value, items);
            }
            return flag;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// OK is the AcceptButton and Cancel the CancelButton, so Enter and Escape close the
		/// dialog; when shown through Choose, the texts set here are replaced by Choose and
		/// ListDialog_Load.
		/// </summary>
		private void InitializeComponent()
		{
            this.messageLabel = new System.Windows.Forms.Label();
            this.listBox = new System.Windows.Forms.ListBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            base.SuspendLayout();
            this.messageLabel.AutoSize = true;
            this.messageLabel.Location = new System.Drawing.Point(12, 9);
            this.messageLabel.Name = IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(17778);
            this.messageLabel.Size = new System.Drawing.Size(35, 13);
            this.messageLabel.TabIndex = 2;
            this.messageLabel.Text = IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(169952);
            this.listBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.listBox.FormattingEnabled = true;
            this.listBox.Location = new System.Drawing.Point(15, 25);
            this.listBox.Name = IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(179072);
            this.listBox.Size = new System.Drawing.Size(265, 199);
            this.listBox.TabIndex = 0;
            this.listBox.DoubleClick += new System.EventHandler(this.ListBox_DoubleClick);
            this.cancelButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.cancelButton.CausesValidation = false;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(205, 231);
            this.cancelButton.Name = IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18216);
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18238);
            this.cancelButton.UseVisualStyleBackColor = true;
            this.okButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(124, 231);
            this.okButton.Name = IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18308);
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18322);
            this.okButton.UseVisualStyleBackColor = true;
            base.AcceptButton = this.okButton;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.CancelButton = this.cancelButton;
            base.ClientSize = new System.Drawing.Size(292, 263);
            base.Controls.Add(this.okButton);
            base.Controls.Add(this.cancelButton);
            base.Controls.Add(this.listBox);
            base.Controls.Add(this.messageLabel);
            base.Name = IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(179098);
            base.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(179134);
            this.Load += new System.EventHandler(this.ListDialog_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
		}
	}
}
