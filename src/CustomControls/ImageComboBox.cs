using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustomControls
{
	/// <summary>
	/// Combo box whose items carry an image index into its image list; the selected item's image
	/// is also drawn in the edit part.
	/// </summary>
	public class ImageComboBox : ComboBox
	{
		private readonly ImageComboBoxEditWindow editWindow = new ImageComboBoxEditWindow();

		public ImageComboBox()
		{
			DrawMode = DrawMode.OwnerDrawFixed;
			Items = new ItemCollection(this);
		}

		public ImageList ImageList { get; set; }

		public new ItemCollection Items { get; }

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			if (DropDownStyle != ComboBoxStyle.DropDownList)
			{
				editWindow.AssignComboBox(this);
			}
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			editWindow.UpdateIcon();
			editWindow.UpdateMargins();
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0)
			{
				var item = Items[e.Index];
				var left = e.Bounds.Left;
				if (ImageList != null && item.ImageIndex >= 0 && item.ImageIndex < ImageList.Images.Count)
				{
					e.Graphics.DrawImage(ImageList.Images[item.ImageIndex], left, e.Bounds.Top, e.Bounds.Height, e.Bounds.Height);
					left += e.Bounds.Height + 2;
				}
				using (Brush brush = new SolidBrush(e.ForeColor))
				{
					e.Graphics.DrawString(item.Text, e.Font, brush, left, e.Bounds.Top);
				}
			}
			e.DrawFocusRectangle();
		}

		public class Item
		{
			public Item(string text, int imageIndex)
			{
				Text = text;
				ImageIndex = imageIndex;
			}

			public string Text { get; set; }

			public int ImageIndex { get; set; }

			public override string ToString()
			{
				return Text;
			}
		}

		public class ItemCollection
		{
			private readonly ImageComboBox owner;

			internal ItemCollection(ImageComboBox owner)
			{
				this.owner = owner;
			}

			public int Count => ((ComboBox)owner).Items.Count;

			public Item this[int index] => (Item)((ComboBox)owner).Items[index];

			public int Add(Item item)
			{
				return ((ComboBox)owner).Items.Add(item);
			}
		}
	}
}
