using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OBIELBDLPIALGBAFMAANBECIHICOMKHNAHIO
{
	[ToolboxItem(true)]
	[DesignerCategory("Code")]
	public class ComboBoxEditControl : ValueEditorBase
	{
		public ComboBoxEditControl()
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			this.toolTip = new ToolTip();
			this.InitializeComponent();
			this.comboBox.SelectionChangeCommitted += this.ComboBox_SelectionChangeCommitted;
			this.comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		}

		public ComboBoxEditControl(bool showToolTip, bool adjustDropDownWidth) : this()
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			if (showToolTip)
			{
				this.comboBox.MouseHover += this.ComboBox_MouseHover;
			}
			if (adjustDropDownWidth)
			{
				this.comboBox.DropDown += this.ComboBox_DropDown;
			}
		}

		private void ComboBox_DropDown(object sender, EventArgs e)
		{
			ComboBox comboBox = (ComboBox)sender;
			int num = comboBox.DropDownWidth;
			Graphics graphics = comboBox.CreateGraphics();
			Font font = comboBox.Font;
			int num2 = (int)graphics.MeasureString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(4300), this.Font).Width;
			foreach (object obj in ((ComboBox)sender).Items)
			{
				num = Math.Max(num, (int)graphics.MeasureString(comboBox.GetItemText(obj), font).Width - num2);
			}
			comboBox.DropDownWidth = num;
		}

		[Browsable(false)]
		[Category("Melvemex")]
		[Description("The value")]
		[DefaultValue(null)]
		public override object ControlValue
		{
			get
			{
				if (!base.DesignMode)
				{
					return this.comboBox.SelectedItem;
				}
				return null;
			}
			set
			{
				this.comboBox.SelectedItem = value;
			}
		}

		[DefaultValue(false)]
		[Description("Set this property to true in order to add the values of the EditedObects to the items in the ComboBox.")]
		[Category("Melvemex")]
		[Browsable(true)]
		public bool AddEditedObjectsValues
		{
			get
			{
				return this.addEditedObjectsValues;
			}
			set
			{
				if (this.addEditedObjectsValues != value)
				{
					this.addEditedObjectsValues = value;
					this.OnSourceChanged();
				}
			}
		}

		protected override void OnSourceChanged()
		{
			if (base.EditedObjects != null && base.EditMemberPath != null)
			{
				this.comboBox.Items.Clear();
				if (this.MultipleItems.NoValues)
				{
					this.comboBox.Items.Add(DorriZo.Common.PlaceholderValue.Instance);
				}
				if (this.MultipleItems.HaveDifferentValues)
				{
					this.comboBox.Items.Add(DorriZo.Common.KeywordValue.Instance);
				}
				if (this.Items != null)
				{
					this.comboBox.Items.AddRange(this.Items.ToArray());
				}
				if (this.AddEditedObjectsValues)
				{
					foreach (object obj in this.MultipleItems.DifferentValues)
					{
						if (obj != null && (this.Items == null || !this.Items.Contains(obj)))
						{
							this.comboBox.Items.Add(obj);
						}
					}
				}
				this.comboBox.SelectedItem = ((!this.MultipleItems.HaveSameValue) ? (this.MultipleItems.HaveDifferentValues ? (object)DorriZo.Common.KeywordValue.Instance : (object)DorriZo.Common.PlaceholderValue.Instance) : this.MultipleItems.SameValue);
			}
		}

		public List<object> Items
		{
			get
			{
				return this.items;
			}
			set
			{
				if (this.items != value)
				{
					this.items = value;
					if (!base.DesignMode)
					{
						this.OnSourceChanged();
					}
				}
			}
		}

		public string DisplayMember
		{
			get
			{
				return this.comboBox.DisplayMember;
			}
			set
			{
				this.comboBox.DisplayMember = value;
			}
		}

		private void ComboBox_MouseHover(object sender, EventArgs e)
		{
			this.toolTip.Show(this.comboBox.Text, this.comboBox, 10000);
		}

		private void ComboBox_SelectionChangeCommitted(object sender, EventArgs e)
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
			this.comboBox = new ComboBox();
			base.SuspendLayout();
			this.comboBox.Dock = DockStyle.Fill;
			this.comboBox.FormattingEnabled = true;
			this.comboBox.Location = new Point(0, 0);
			this.comboBox.Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(180356);
			this.comboBox.Size = new Size(150, 21);
			this.comboBox.TabIndex = 0;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.comboBox);
			base.Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(180376);
			base.Size = new Size(150, 21);
			base.ResumeLayout(false);
		}

		private ToolTip toolTip;

		private bool addEditedObjectsValues;

		private List<object> items;

		private IContainer components;

		private ComboBox comboBox;
	}
}
