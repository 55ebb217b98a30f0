/*
 * A borderless drop-down form that lists filter items for an ExtendedTreeList and closes after one
 * pick or when it loses activation. The caller fills listBox, asks GetDropDownBounds where to
 * place the form, and reads SelectedFilterItem after it closes. A selection sets itemSelected
 * before closing, and the Deactivate handler checks it.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	public class FilterDropDownForm : XtraForm
	{
		private readonly ExtendedTreeList ownerControl;

		private bool itemSelected;

		private FilterDropDownItem selectedItem;

		private IContainer components;

		internal ListBoxControl listBox;

		public FilterDropDownForm(ExtendedTreeList owner)
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			this.InitializeComponent();
			this.ownerControl = owner;
		}

		/// <summary>
		/// Message 132 carries a screen point packed into LParam, low word X and high word Y. When
		/// that point falls within 5 pixels of both the right and bottom edges, the handler answers
		/// 17 and skips base handling; all other messages go to the base form.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == 132)
			{
				Point point = base.PointToClient(new Point((int)m.LParam.ToInt64()));
				if (point.X > base.Width - 5 && point.Y > base.Height - 5)
				{
					m.Result = new IntPtr(17);
					return;
				}
			}
			base.WndProc(ref m);
		}

		private void OnFormDeactivate(object sender, EventArgs e)
		{
			// A pick has already called Close, so a later deactivation does not close the form
			// again.
			if (!this.itemSelected)
			{
				base.Close();
			}
		}

		private void OnListBoxSelectedIndexChanged(object sender, EventArgs e)
		{
			// Cast throws if the list holds anything but FilterDropDownItem.
			this.selectedItem = (FilterDropDownItem)this.listBox.SelectedItem;
			this.itemSelected = true;
			base.Close();
		}

		/// <summary>
		/// Height counts at most 20 rows; width is the widest item plus 10, capped at half the
		/// owner's width, plus a scrollbar when rows are cut off. Example: 25 items, a measured row
		/// height of 13.4 gives 16 per row, so the height is 320; a widest item of 180 in a
		/// 300-wide owner gives 190, capped to 150, then a scrollbar is added. With zero items the
		/// height is 0.
		/// </summary>
		public Rectangle GetDropDownBounds(Rectangle anchorBounds)
		{
			Rectangle bounds = default(Rectangle);
			int maxWidth = 0;
			int totalHeight = 0;
			Graphics graphics = base.CreateGraphics();
			SizeF textSize = graphics.MeasureString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(20554), this.listBox.Font);
			int itemHeight = (int)Math.Round((double)textSize.Height) + 3;
			for (int i = 0; i < this.listBox.ItemCount; i++)
			{
				SizeF itemSize = graphics.MeasureString(this.listBox.Items[i].ToString(), this.listBox.Font);
				int itemWidth = (int)Math.Round((double)itemSize.Width);
				if (itemWidth > maxWidth)
				{
					maxWidth = itemWidth;
				}
				if (i < 20)
				{
					totalHeight += itemHeight;
				}
			}
			maxWidth += 10;
			// The cap is applied before the scrollbar width, so the final width can exceed half
			// the owner.
			if (maxWidth > this.ownerControl.Width / 2)
			{
				maxWidth = this.ownerControl.Width / 2;
			}
			// A throwaway scrollbar is created only to read its default width.
			DevExpress.XtraEditors.VScrollBar vScrollBar = new DevExpress.XtraEditors.VScrollBar();
			int scrollBarWidth = vScrollBar.Width;
			vScrollBar.Dispose();
			// True only when there are more than 20 items.
			if (itemHeight * this.listBox.ItemCount > totalHeight)
			{
				maxWidth += scrollBarWidth;
			}
			bounds.X = anchorBounds.X;
			// anchorBounds is in owner client coordinates and is converted to screen coordinates
			// here.
			bounds.Y = anchorBounds.Bottom;
			bounds.Location = this.ownerControl.PointToScreen(bounds.Location);
			bounds.Width = maxWidth;
			bounds.Height = totalHeight;
			Rectangle workingArea = Screen.GetWorkingArea(bounds.Location);
			if (bounds.Right > workingArea.Right)
			{
				bounds.X -= bounds.Right - workingArea.Right;
			}
			// Flip above the anchor when there is no room below it.
			if (bounds.Bottom > workingArea.Bottom)
			{
				bounds.Y = this.ownerControl.PointToScreen(anchorBounds.Location).Y - bounds.Height;
			}
			return bounds;
		}

		/// <summary>
		/// Null until an item is picked.
		/// </summary>
		public object SelectedFilterItem
		{
			get
			{
				return this.selectedItem;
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
			this.listBox = new ListBoxControl();
			((ISupportInitialize)this.listBox).BeginInit();
			base.SuspendLayout();
			this.listBox.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.listBox.BorderStyle = BorderStyles.HotFlat;
			this.listBox.HotTrackItems = true;
			this.listBox.Location = new Point(0, 0);
			this.listBox.Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(170848);
			this.listBox.Size = new Size(80, 149);
			this.listBox.TabIndex = 0;
			this.listBox.SelectedIndexChanged += new EventHandler(this.OnListBoxSelectedIndexChanged);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(80, 151);
			base.ControlBox = false;
			base.Controls.Add(this.listBox);
			base.FormBorderStyle = FormBorderStyle.None;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			this.MinimumSize = new Size(80, 150);
			base.Name = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(170882);
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.Manual;
			this.Text = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(170904);
			this.Deactivate += new EventHandler(this.OnFormDeactivate);
			((ISupportInitialize)this.listBox).EndInit();
			base.ResumeLayout(false);
		}
	}
}
