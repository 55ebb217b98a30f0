/*
 * A WinForms control that shows a caption above a top-down list of radio buttons, each tagged with
 * a caller-supplied key. AddOption hooks each new button to one shared handler, and Clear unhooks
 * and removes them all. The handler raises SelectionChanged only when the checked button actually
 * differs from the last one seen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace UserControls {
	using Guard = Utilities.Guard;
    [ToolboxItem(true)]
    public class SelectionControl : UserControl {
        private RadioButton lastSelected;
        private System.ComponentModel.IContainer components;
        private Label captionLabel;
        private FlowLayoutPanel optionsPanel;
        private RadioButton radioButton1;
        private RadioButton radioButton2;

        public event SelectionChangedEventHandler SelectionChanged;

        public string Label {
			get { return captionLabel.Text; }
			set { captionLabel.Text = value; }
		}

		public SelectionControl() {
			InitializeComponent();
		}

		public SelectionControl(string label)
			: this() {
            // A null or whitespace label becomes an empty caption.
            Label = !string.IsNullOrWhiteSpace(label) ? label : string.Empty;
            // Removes the two sample buttons from InitializeComponent; the parameterless
            // constructor keeps them.
            Clear();
		}

		public RadioButton AddOption(object key, string text) {
			Guard.NotNull(key);
			Guard.NotNullOrEmpty(text);
			RadioButton option = new RadioButton() {
				Text = text,
				Tag = key,
				Margin = new Padding(3, 0, 3, 0),
			};
			optionsPanel.Controls.Add(option);
			option.CheckedChanged += OnOptionCheckedChanged;
			return option;
		}

		public void SelectOption(object key) {
			// Keys are matched with Equals, so the first option whose tag equals the key wins.
			RadioButton option = optionsPanel.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Tag != null && r.Tag.Equals(key));
			Guard.NotNull(option);
			option.Checked = true;
		}

		public void Clear() {
			foreach (RadioButton option in optionsPanel.Controls.OfType<RadioButton>()) {
				option.CheckedChanged -= OnOptionCheckedChanged;
			}
			optionsPanel.Controls.Clear();
		}

		private void OnOptionCheckedChanged(object sender, EventArgs e) {
			RadioButton changed = sender as RadioButton;
			if (changed == null) {
				return;
			}
			RadioButton selected = GetCheckedOption();
			// Switching options raises CheckedChanged on both buttons, and this check reports the
			// switch only once.
			if (lastSelected == selected) {
				return;
			}
			lastSelected = selected;
			// The new key is null when no option is checked.
			SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(changed.Tag, selected?.Tag));
		}

		private RadioButton GetCheckedOption() {
			return optionsPanel.Controls.OfType<RadioButton>().SingleOrDefault(r => r.Checked);
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// The panel is added before the label because WinForms docks the last-added control first,
		/// so the label takes the top and the panel fills the rest.
		/// </summary>
		private void InitializeComponent() {
            captionLabel = new Label();
            optionsPanel = new FlowLayoutPanel();
            radioButton1 = new RadioButton();
            radioButton2 = new RadioButton();
            optionsPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // captionLabel
            //
            captionLabel.AutoSize = true;
            captionLabel.Dock = DockStyle.Top;
            captionLabel.Location = new Point(0, 0);
            captionLabel.Name = "label_caption";
            captionLabel.Size = new Size(35, 13);
            captionLabel.TabIndex = 0;
            captionLabel.Text = "label";
            //
            // optionsPanel
            //
            optionsPanel.AutoSize = true;
            optionsPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            optionsPanel.Controls.Add(radioButton1);
            optionsPanel.Controls.Add(radioButton2);
            optionsPanel.Dock = DockStyle.Fill;
            optionsPanel.FlowDirection = FlowDirection.TopDown;
            optionsPanel.Location = new Point(0, 13);
            optionsPanel.Name = "flowLayoutPanel_options";
            optionsPanel.Size = new Size(89, 34);
            optionsPanel.TabIndex = 1;
            //
            // radioButton1
            //
            radioButton1.AutoSize = true;
            radioButton1.Location = new Point(2, 0);
            radioButton1.Margin = new Padding(2, 0, 2, 0);
            radioButton1.Name = "radioButton1";
            radioButton1.Size = new Size(85, 17);
            radioButton1.TabIndex = 0;
            radioButton1.TabStop = true;
            radioButton1.Text = "radioButton1";
            radioButton1.UseVisualStyleBackColor = true;
            //
            // radioButton2
            //
            radioButton2.AutoSize = true;
            radioButton2.Location = new Point(2, 17);
            radioButton2.Margin = new Padding(2, 0, 2, 0);
            radioButton2.Name = "radioButton2";
            radioButton2.Size = new Size(85, 17);
            radioButton2.TabIndex = 1;
            radioButton2.TabStop = true;
            radioButton2.Text = "radioButton2";
            radioButton2.UseVisualStyleBackColor = true;
            //
            // SelectionControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(optionsPanel);
            this.Controls.Add(captionLabel);
            this.MinimumSize = new System.Drawing.Size(50, 15);
            this.Name = "SelectionControl";
            this.Size = new System.Drawing.Size(89, 47);
            optionsPanel.ResumeLayout(false);
            optionsPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
