using System;
using System.Windows.Forms;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
    /// <summary>
    /// The control NumericTextBoxMenuItem hosts: a label and a numeric text box. Entering the box
    /// gives the Checked notice, a change of its text ValueChanged; its key presses are passed on.
    /// </summary>
    public class NumericTextBoxMenuItemControl : UserControl
    {
        private readonly Label label = new Label { AutoSize = true, Dock = DockStyle.Left };
        private readonly UserControls.NumericTextBox textBox = new UserControls.NumericTextBox { Dock = DockStyle.Fill };
        private EventHandler checkedHandler;

        public NumericTextBoxMenuItemControl()
        {
            Controls.Add(textBox);
            Controls.Add(label);
            Height = textBox.Height;
            textBox.Enter += (sender, e) => checkedHandler?.Invoke(this, e);
        }

        public string Label
        {
            get { return label.Text; }
            set { label.Text = value; }
        }

        public int IntegerValue
        {
            get { return textBox.IntegerValue; }
            set { textBox.IntegerValue = value; }
        }

        public double DoubleValue
        {
            get { return textBox.DoubleValue; }
            set { textBox.DoubleValue = value; }
        }

        public double MinimumValue
        {
            get { return textBox.MinimumValue; }
            set { textBox.MinimumValue = value; }
        }

        public double MaximumValue
        {
            get { return textBox.MaximumValue; }
            set { textBox.MaximumValue = value; }
        }

        public bool AllowEmptyValue
        {
            get { return textBox.AllowEmptyValue; }
            set { textBox.AllowEmptyValue = value; }
        }

        public bool AllowNegative
        {
            get { return textBox.AllowNegative; }
            set { textBox.AllowNegative = value; }
        }

        /// <summary>Adds a Checked handler.</summary>
        public void AddCheckedHandler(EventHandler handler) => checkedHandler += handler;

        /// <summary>Removes a Checked handler.</summary>
        public void RemoveCheckedHandler(EventHandler handler) => checkedHandler -= handler;

        /// <summary>Adds a ValueChanged handler.</summary>
        public void AddValueChangedHandler(EventHandler handler) => textBox.TextChanged += handler;

        /// <summary>Removes a ValueChanged handler.</summary>
        public void RemoveValueChangedHandler(EventHandler handler) => textBox.TextChanged -= handler;

        /// <summary>Adds a KeyPress handler.</summary>
        public void AddKeyPressHandler(KeyPressEventHandler handler) => textBox.KeyPress += handler;

        /// <summary>Removes a KeyPress handler.</summary>
        public void RemoveKeyPressHandler(KeyPressEventHandler handler) => textBox.KeyPress -= handler;
    }
}
