using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustomControls
{
	/// <summary>
	/// Drop-down list of the images of an image list, one item per image index; picking an item
	/// asks its host to close.
	/// </summary>
	public class ImageListBox : ListBox
	{
		private ImageList imageList;

		private event EventHandler<ClosingEventArgs> Closing;

		public ImageListBox()
		{
			DrawMode = DrawMode.OwnerDrawFixed;
			BorderStyle = BorderStyle.None;
		}

		public ImageList ImageList
		{
			get => imageList;
			set
			{
				imageList = value;
				Items.Clear();
				if (imageList != null)
				{
					ItemHeight = imageList.ImageSize.Height + 2;
					for (var index = 0; index < imageList.Images.Count; index++)
					{
						Items.Add(index.ToString());
					}
				}
			}
		}

		/// <summary>
		/// The image shown for a value that names no image of the list.
		/// </summary>
		public Image ListBoxIcon { get; set; } = new Bitmap(16, 16);

		public void AddClosingHandler(EventHandler<ClosingEventArgs> handler)
		{
			Closing += handler;
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0 && imageList != null && e.Index < imageList.Images.Count)
			{
				e.Graphics.DrawImage(imageList.Images[e.Index], e.Bounds.Left + 1, e.Bounds.Top + 1);
			}
			e.DrawFocusRectangle();
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			Closing?.Invoke(this, new ClosingEventArgs(SelectedIndex >= 0));
		}
	}
}
