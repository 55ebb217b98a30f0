using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OBIELBDLPIALGBAFMAANBECIHICOMKHNAHIO
{
	[ToolboxItem(true)]
	[DesignerCategory("Code")]
	public class CheckBoxEditControl : ValueEditorBase
	{
		public CheckBoxEditControl()
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			this.InitializeComponent();
		}

		[Category("Melvemex")]
		[DefaultValueAttribute(null)]
		[Browsable(false)]
		[Description("The value")]
		public override object ControlValue
		{
			get
			{
				object result;
				if (!base.DesignMode)
				{
					if (this.checkBox.CheckState == CheckState.Checked)
					{
						result = true;
					}
					else
					{
						if (this.checkBox.CheckState == CheckState.Unchecked)
						{
							result = false;
						}
						else
						{
							if (this.checkBox.CheckState != CheckState.Indeterminate)
							{
								result = null;
							}
							else
							{
								result = DorriZo.Common.KeywordValue.Instance;
							}
						}
					}
				}
				else
				{
					result = null;
				}
				return result;
			}
			set
			{
				if (value != null)
				{
					if (value is bool)
					{
						this.checkBox.CheckState = ((bool)value) ? CheckState.Checked : CheckState.Unchecked;
					}
				}
				else
				{
					this.checkBox.CheckState = CheckState.Indeterminate;
				}
			}
		}

		protected override void OnSourceChanged()
		{
			if (base.EditedObjects != null && base.EditMemberPath != null)
			{
				GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.True(this.MultipleItems.NoValues || this.MultipleItems.HaveSameValue && this.MultipleItems.SameValue is bool || this.MultipleItems.HaveDifferentValues);
				this.ControlValue = (this.MultipleItems.NoValues ? false : (this.MultipleItems.HaveDifferentValues ? null : this.MultipleItems.SameValue));
				this.checkBox.ThreeState = this.MultipleItems.HaveDifferentValues;
			}
		}

		private void CheckBox_SizeChanged(object sender, EventArgs e)
		{
			try
			{
				base.Size = this.checkBox.Size;
			}
			catch (Exception ex)
			{
				MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK.ErrorReporter.Handle(ex);
			}
		}

		[DefaultValue("CheckBox")]
		[Description("The caption of the text box.")]
		[Category("Melvemex")]
		public string CheckBoxText
		{
			get
			{
				return this.checkBox.Text;
			}
			set
			{
				this.checkBox.Text = value;
			}
		}

		private void CheckBox_CheckStateChanged(object sender, EventArgs e)
		{
			try
			{
				base.OnValueChanged(e);
			}
			catch (Exception ex)
			{
				MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK.ErrorReporter.Handle(ex);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.checkBox = new CheckBox();
			base.SuspendLayout();
			this.checkBox.AutoSize = true;
			this.checkBox.Location = new Point(0, 0);
			this.checkBox.Margin = new Padding(0);
			this.checkBox.Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(180290);
			this.checkBox.Size = new Size(74, 17);
			this.checkBox.TabIndex = 0;
			this.checkBox.Text = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(180290);
			this.checkBox.UseVisualStyleBackColor = true;
			this.checkBox.CheckStateChanged += this.CheckBox_CheckStateChanged;
			this.checkBox.SizeChanged += this.CheckBox_SizeChanged;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.checkBox);
			base.Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(180310);
			base.Size = new Size(74, 17);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private IContainer components;

		private CheckBox checkBox;
	}
}
