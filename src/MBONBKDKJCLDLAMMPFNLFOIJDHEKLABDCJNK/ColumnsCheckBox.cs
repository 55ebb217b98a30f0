/*
 * Implements a dialog that lets the user show or hide, reorder and resize the columns of a
 * ColumnChooserSource. LoadColumns must be called first: it keeps the source, sorts its headers by
 * display order, and fills the checked list with visible columns checked. Selecting an entry shows
 * that column's width, and leaving the width box writes it back. Checking an entry changes the
 * column's visibility and notifies the source, while the move buttons swap neighbouring entries
 * with the check handler detached. Each event handler passes exceptions to ErrorReporter.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	public class ColumnsCheckBox : MyForm
	{
		/// <summary>
		/// Assigned by LoadColumns; the check handler calls ColumnsChanged on it after every
		/// visibility change, so items must come from LoadColumns.
		/// </summary>
		protected ColumnChooserSource columns;
		private System.Windows.Forms.ToolTip toolTip1;
		internal System.Windows.Forms.Label label1;
		internal System.Windows.Forms.Label label2;
		internal System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button uiMoveUp;
		private System.Windows.Forms.Button uiMoveDown;
		private System.Windows.Forms.Button btnCancel;
		internal UserControls.NumericTextBox uiIncWidth;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label4;
		protected ColumnChooserListBox uiInnerList;

		public ColumnsCheckBox()
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			{
				_TranslateText();
				// Widths are held to 50–500; three characters are enough for the largest allowed
				// value.
				uiIncWidth.MaxLength = 3;
				uiIncWidth.AllowNegative = false;
				uiIncWidth.AllowEmptyValue = false;
				uiIncWidth.MinimumValue = 50.0;
				uiIncWidth.MaximumValue = 500.0;
			}
		}

		/// <summary>
		/// Replaces the designer texts with translated strings looked up by numeric key.
		/// </summary>
		private void _TranslateText()
		{
			uiMoveDown.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095499849);
			uiMoveUp.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095499852);
			Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095499851);
			label1.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095499850);
			label2.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095499848);
			label3.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095499846);
			btnCancel.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500774);
		}

		public void LoadColumns(ColumnChooserSource source)
		{
			GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(source);
			columns = source;
			ArrayList list = new ArrayList();
			VisibleIndexComparer comparer = new VisibleIndexComparer();
			for (int i = 0; i < source.GetCount(); i++)
			{
				ColumnChooserHeader column = source.GetColumnHeader(i);
				list.Add(column);
			}
			// Sorting by the comparer makes the list order follow the columns' current display
			// order rather than the source's order.
			list.Sort(comparer);
			for (int i = 0; i < list.Count; i++)
			{
				ColumnChooserHeader header = list[i] as ColumnChooserHeader;
				// A check mark mirrors visibility; the check handler ignores changes while the
				// form is hidden, so filling the list before showing does not alter any column.
				System.Windows.Forms.CheckState checkState = header.GetColumn().Visible ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
				uiInnerList.Items.Add(CreateItem(header), checkState);
			}
			// With no columns nothing is selected and the width box keeps its disabled designer
			// state.
			if (source.GetCount() > 0)
			{
				uiInnerList.SelectedIndex = 0;
				uiIncWidth.IntegerValue = ((ColumnChooserItem)(uiInnerList.Items[0])).ColumnHeader.GetColumn().Width;
				uiIncWidth.Enabled = true;
			}
		}

		/// <summary>
		/// Subclasses can override this to wrap each header in their own item type.
		/// </summary>
		protected virtual ColumnChooserItem CreateItem(ColumnChooserHeader header)
		{
			return new ColumnChooserItem(header);
		}

		private void uiInnerList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (uiInnerList.SelectedItem != null)
				{
					ColumnChooserHeader header = ((ColumnChooserItem)(uiInnerList.SelectedItem)).ColumnHeader;
					uiIncWidth.Enabled = true;
					uiIncWidth.IntegerValue = header.GetColumn().Width;
					// Disabling at the ends keeps MoveSelected from reaching index -1 or Count.
					uiMoveUp.Enabled = uiInnerList.SelectedIndex != 0;
					uiMoveDown.Enabled = uiInnerList.SelectedIndex != uiInnerList.Items.Count - 1;
				}
				else
				{
					uiIncWidth.Enabled = false;
					// Without a selection the box is disabled and reset to its minimum of 50.
					uiIncWidth.DoubleValue = uiIncWidth.MinimumValue;
					uiMoveUp.Enabled = false;
					uiMoveDown.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				ErrorReporter.Handle(ex);
			}
		}

		private void uiMoveUp_Click(object sender, System.EventArgs e)
		{
			try
			{
				MoveSelected(true);
			}
			catch (Exception ex)
			{
				ErrorReporter.Handle(ex);
			}
		}

		private void uiMoveDown_Click(object sender, System.EventArgs e)
		{
			try
			{
				MoveSelected(false);
			}
			catch (Exception ex)
			{
				ErrorReporter.Handle(ex);
			}
		}

		private void MoveSelected(bool up)
		{
			// Needs a selected item; with none the cast yields null and the next line throws,
			// which the calling click handler reports.
			ColumnChooserItem item = (ColumnChooserItem)(uiInnerList.SelectedItem);
			bool Visible = item.ColumnHeader.Visible;
			int selectedIndex = uiInnerList.SelectedIndex;
			bool Enabled = item.Enabled;
			// The item is enabled only for the move; finally restores its previous state.
			item.Enabled = true;
			int visibleIndex = item.ColumnHeader.GetColumn().VisibleIndex;
			// Detaching the handler stops RemoveAt, Insert and SetItemChecked from running
			// visibility logic or ColumnsChanged during the swap.
			uiInnerList.ItemCheck -= new System.Windows.Forms.ItemCheckEventHandler(uiInnerList_ItemCheck);
			try
			{
				if (up)
				{
					bool test = uiInnerList.GetItemChecked(selectedIndex - 1);
					uiInnerList.Items.RemoveAt(selectedIndex);
					uiInnerList.Items.Insert(selectedIndex - 1, item);
					uiInnerList.SetItemChecked(selectedIndex - 1, Visible);
					// Display order changes only when both entries are visible; passing a hidden
					// neighbour changes list order alone. Example: visible index 3 below a checked
					// entry becomes 2.
					if (Visible && test)
					{
						item.ColumnHeader.GetColumn().VisibleIndex = visibleIndex - 1;
					}
					uiInnerList.SelectedIndex = selectedIndex - 1;
				}
				else
				{
					ColumnChooserItem column = (ColumnChooserItem)(uiInnerList.Items[selectedIndex + 1]);
					bool test = uiInnerList.GetItemChecked(selectedIndex + 1);
					uiInnerList.Items.RemoveAt(selectedIndex);
					uiInnerList.Items.Insert(selectedIndex + 1, item);
					uiInnerList.SetItemChecked(selectedIndex + 1, Visible);
					if (Visible && test)
					{
						// Moving down gives the visible neighbour the moved column's old index,
						// e.g. 3, which places it ahead of the moved column.
						column.ColumnHeader.GetColumn().VisibleIndex = visibleIndex;
					}
					uiInnerList.SelectedIndex = selectedIndex + 1;
				}
			}
			finally
			{
				item.Enabled = Enabled;
				uiInnerList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(uiInnerList_ItemCheck);
			}
		}

		protected virtual void uiInnerList_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			try
			{
				// Index -1 and a hidden form are skipped, so loading before the dialog is shown
				// leaves columns unchanged.
				if (e.Index > - 1 && this.Visible)
				{
					// True when the entry was unchecked before this change.
					bool Checked = e.CurrentValue == System.Windows.Forms.CheckState.Unchecked;
					bool test = e.NewValue == System.Windows.Forms.CheckState.Checked;
					ColumnChooserHeader header = ((ColumnChooserItem)(uiInnerList.Items[e.Index])).ColumnHeader;
					header.SetVisible(test);
					// A newly shown column is placed at the selected entry's position, or one past
					// it when the last entry is selected: with 5 entries and index 4 selected it
					// gets 5.
					if (Checked && test)
					{
						if (uiInnerList.SelectedIndex == uiInnerList.Items.Count - 1)
						{
							header.GetColumn().VisibleIndex = uiInnerList.SelectedIndex + 1;
						}
						else
						{
							header.GetColumn().VisibleIndex = uiInnerList.SelectedIndex;
						}
					}
					columns.ColumnsChanged();
				}
			}
			catch (Exception ex)
			{
				ErrorReporter.Handle(ex);
			}
		}

		private void uiIncWidth_Validated(object sender, System.EventArgs e)
		{
			try
			{
				// Runs when focus leaves the width box; the cancel button does not cause
				// validation, so clicking it does not raise this.
				if (uiInnerList.SelectedItem != null)
				{
					((ColumnChooserItem)(uiInnerList.SelectedItem)).ColumnHeader.GetColumn().Width = uiIncWidth.IntegerValue;
				}
			}
			catch (Exception ex)
			{
				ErrorReporter.Handle(ex);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposing the container also disposes the tooltip created inside it.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}



		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolTip1 = new System.Windows.Forms.ToolTip(components);
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.uiMoveUp = new System.Windows.Forms.Button();
			this.uiMoveDown = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.uiInnerList = new ColumnChooserListBox();
			this.uiIncWidth = new UserControls.NumericTextBox();
			this.SuspendLayout();
			//
			// label1
			//
			label1.Location = new System.Drawing.Point(7, 7);
			label1.Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(17758);
			label1.Size = new System.Drawing.Size(214, 13);
			label1.TabIndex = 0;
			label1.Text = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(178566);
			//
			// label2
			//
			label2.Location = new System.Drawing.Point(7, 25);
			label2.Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(178666);
			label2.Size = new System.Drawing.Size(45, 13);
			label2.TabIndex = 1;
			label2.Text = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(178690);
			//
			// label3
			//
			this.label3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(7, 327);
			this.label3.Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(178712);
			this.label3.Size = new System.Drawing.Size(145, 13);
			this.label3.TabIndex = 2;
			this.label3.Text = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(178744);
			//
			// uiMoveUp
			//
			this.uiMoveUp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.uiMoveUp.Location = new System.Drawing.Point(238, 44);
			this.uiMoveUp.Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(178810);
			this.uiMoveUp.Size = new System.Drawing.Size(75, 23);
			this.uiMoveUp.TabIndex = 1;
			this.uiMoveUp.Text = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(178832);
            this.uiMoveUp.Click += new System.EventHandler(this.uiMoveUp_Click);
			//
			// uiMoveDown
			//
			this.uiMoveDown.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.uiMoveDown.Location = new System.Drawing.Point(238, 72);
			this.uiMoveDown.Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(178850);
			this.uiMoveDown.Size = new System.Drawing.Size(75, 23);
			this.uiMoveDown.TabIndex = 2;
			this.uiMoveDown.Text = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(178876);
            this.uiMoveDown.Click += new System.EventHandler(this.uiMoveDown_Click);
			//
			// btnCancel
			//
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.CausesValidation = false;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(238, 378);
			this.btnCancel.Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18216);
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(178894);
			//
			// label4
			//
			this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label4.Location = new System.Drawing.Point(7, 361);
			this.label4.Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(178912);
			this.label4.Size = new System.Drawing.Size(306, 2);
			this.label4.TabIndex = 5;
			//
			// uiInnerList
			//
			this.uiInnerList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.uiInnerList.Location = new System.Drawing.Point(7, 44);
			this.uiInnerList.Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(178944);
			this.uiInnerList.Size = new System.Drawing.Size(226, 274);
			this.uiInnerList.TabIndex = 0;
            this.uiInnerList.SelectedIndexChanged += new System.EventHandler(this.uiInnerList_SelectedIndexChanged);
            this.uiInnerList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.uiInnerList_ItemCheck);
			//
			// uiIncWidth
			//
			this.uiIncWidth.AllowEmptyValue = false;
			this.uiIncWidth.AllowNegative = false;
			this.uiIncWidth.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.uiIncWidth.Enabled = false;
			this.uiIncWidth.IntegerValue = 50;
			this.uiIncWidth.Location = new System.Drawing.Point(198, 325);
			this.uiIncWidth.MaximumValue = 500;
			this.uiIncWidth.MinimumValue = 50;
			this.uiIncWidth.Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(178966);
			this.uiIncWidth.Size = new System.Drawing.Size(35, 20);
			this.uiIncWidth.TabIndex = 3;
			this.uiIncWidth.Text = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(178998);
            this.uiIncWidth.Validated += new System.EventHandler(this.uiIncWidth_Validated);
			//
			// ColumnsCheckBox
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AcceptButton = this.btnCancel;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(320, 408);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.uiInnerList);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.uiMoveUp);
			this.Controls.Add(this.uiMoveDown);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.uiIncWidth);
			this.Location = new System.Drawing.Point(170, 724);
			this.MaximumSize = new System.Drawing.Size(1024, 768);
			this.MinimumSize = new System.Drawing.Size(320, 440);
			this.Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(179006);
			this.Text = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(179042);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
