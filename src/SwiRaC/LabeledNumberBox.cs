/*
 * Composite control that pairs a caption label with a numeric validating text box. Value, range
 * and sign properties pass straight through to the inner box. The inner box's Enter, TextChanged
 * and KeyPress events are raised again from this control, with the control itself as sender. Each
 * of these events keeps its own delegate field, updated with a lock-free compare-and-swap loop.
 * InitializeComponent must run before any property is touched, because the label and box are
 * created there.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Melvemex.Shared.General.UserinterfaceLayer.General;
using ValidatingTextBox = UserControls.NumericTextBox;

namespace SwiRaC
{
	public class LabeledNumberBox : UserControl
	{
		private IContainer components;

		private Label captionLabel;

		private ValidatingTextBox valueBox;

		private EventHandler editorEnter;

		public event EventHandler EditorEnter
		{
			add
			{
				// Reads the current list and builds the combined delegate. It swaps the new
				// delegate in only if the field still holds what was read, and otherwise retries
				// with the newer value, so concurrent subscriptions are not lost.
				EventHandler eventHandler = editorEnter;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)System.Delegate.Combine(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange(ref editorEnter, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler eventHandler = editorEnter;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange(ref editorEnter, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		private void OnEditorEnter(object sender, EventArgs e)
		{
			if (this.editorEnter != null)
			{
				// The sender is replaced with this control, so handlers see the composite rather
				// than the inner box.
				this.editorEnter(this, e);
			}
		}

		private EventHandler textChanged;

		/// <summary>
		/// Declared on this type, so subscribers through a LabeledNumberBox reference hear the
		/// inner box's text changes rather than changes to the control's own Text.
		/// </summary>
		public event EventHandler TextChanged
		{
			add
			{
				EventHandler eventHandler = textChanged;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)System.Delegate.Combine(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange(ref textChanged, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler eventHandler = textChanged;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange(ref textChanged, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		private void OnValueTextChanged(object sender, EventArgs e)
		{
			if (this.textChanged != null)
			{
				this.textChanged(this, e);
			}
		}

		private KeyPressEventHandler keyPress;

		/// <summary>
		/// Hides Control.KeyPress so that key presses typed into the inner box are forwarded here.
		/// </summary>
		public new event KeyPressEventHandler KeyPress
		{
			add
			{
				KeyPressEventHandler keyPressEventHandler = keyPress;
				KeyPressEventHandler keyPressEventHandler2;
				do
				{
					keyPressEventHandler2 = keyPressEventHandler;
					KeyPressEventHandler value2 = (KeyPressEventHandler)System.Delegate.Combine(keyPressEventHandler2, value);
					keyPressEventHandler = System.Threading.Interlocked.CompareExchange(ref keyPress, value2, keyPressEventHandler2);
				}
				while (keyPressEventHandler != keyPressEventHandler2);
			}
			remove
			{
				KeyPressEventHandler keyPressEventHandler = keyPress;
				KeyPressEventHandler keyPressEventHandler2;
				do
				{
					keyPressEventHandler2 = keyPressEventHandler;
					KeyPressEventHandler value2 = (KeyPressEventHandler)Delegate.Remove(keyPressEventHandler2, value);
					keyPressEventHandler = System.Threading.Interlocked.CompareExchange(ref keyPress, value2, keyPressEventHandler2);
				}
				while (keyPressEventHandler != keyPressEventHandler2);
			}
		}

		private void OnValueKeyPress(object sender, KeyPressEventArgs e)
		{
			if (this.keyPress != null)
			{
				this.keyPress(this, e);
			}
		}

		public string Label
		{
			get
			{
				return this.captionLabel.Text;
			}
			set
			{
				this.captionLabel.Text = value;
			}
		}

		public int IntegerValue
		{
			get
			{
				return this.valueBox.IntegerValue;
			}
			set
			{
				this.valueBox.IntegerValue = value;
			}
		}

		public double DoubleValue
		{
			get
			{
				return this.valueBox.DoubleValue;
			}
			set
			{
				this.valueBox.DoubleValue = value;
			}
		}

		/// <summary>
		/// Range limits are held by the inner box; InitializeComponent starts them at the Int32
		/// minimum and maximum.
		/// </summary>
		public double MinimumValue
		{
			get
			{
				return this.valueBox.MinimumValue;
			}
			set
			{
				this.valueBox.MinimumValue = value;
			}
		}

		public double MaximumValue
		{
			get
			{
				return this.valueBox.MaximumValue;
			}
			set
			{
				this.valueBox.MaximumValue = value;
			}
		}

		public bool AllowEmptyValue
		{
			get
			{
				return this.valueBox.AllowEmptyValue;
			}
			set
			{
				this.valueBox.AllowEmptyValue = value;
			}
		}

		public bool AllowNegative
		{
			get
			{
				return this.valueBox.AllowNegative;
			}
			set
			{
				this.valueBox.AllowNegative = value;
			}
		}

		public LabeledNumberBox()
		{
			this.InitializeComponent();
			// Applied after InitializeComponent, so these label settings override the ones made
			// there.
			this.captionLabel.FlatStyle = FlatStyle.System;
			this.captionLabel.BackColor = Color.White;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates both child controls and gives the box a double number type, multiline input that
		/// accepts Return, and an Int32-wide range. It then hooks the box's TextChanged, KeyPress
		/// and Enter to the forwarding handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.captionLabel = new Label();
			this.valueBox = new ValidatingTextBox();
			this.SuspendLayout();
			this.captionLabel.AutoSize = true;
			this.captionLabel.Location = new Point(3, 4);
			this.captionLabel.Name = "mpnme";
			this.captionLabel.Size = new Size(41, 13);
			this.captionLabel.TabIndex = 0;
			this.captionLabel.Text = "label1";
			this.valueBox.AcceptsReturn = true;
			this.valueBox.Location = new Point(58, 1);
			this.valueBox.MaximumValue = 2147483647.0;
			this.valueBox.MinimumValue = -2147483648.0;
			this.valueBox.Multiline = true;
			this.valueBox.Name = "lnpve";
			this.valueBox.NumberType = EValidateType.Double;
			this.valueBox.Size = new Size(75, 20);
			this.valueBox.TabIndex = 1;
			this.valueBox.TextChanged += this.OnValueTextChanged;
			this.valueBox.KeyPress += this.OnValueKeyPress;
			this.valueBox.Enter += this.OnEditorEnter;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Transparent;
			this.Controls.Add(this.valueBox);
			this.Controls.Add(this.captionLabel);
			this.Name = "q1678";
			this.Size = new Size(136, 22);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
