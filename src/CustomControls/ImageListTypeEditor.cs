using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace CustomControls
{
	/// <summary>
	/// Extends the functionality of the System.Drawing.Design.UITypeEditor class.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
	public sealed class ImageListTypeEditor : UITypeEditor
	{
		private ImageListBox imageListBox;
		private IWindowsFormsEditorService editorService;
		/// <summary>
		/// The image list is static and shared by all editor instances.
		/// </summary>
		private static ImageList imageList;

		/// <summary>
		/// Creates an instance of the ImageListTypeEditor class.
		/// </summary>
		public ImageListTypeEditor()
		{
			imageListBox = new ImageListBox();
			imageListBox.AddClosingHandler(OnImageListBoxClosing);
		}

		/// <summary>
		/// Sets the image list for this type editor.
		/// </summary>
		public static ImageList ImageList
		{
			get => imageList;
			set => imageList = value;
		}

		/// <summary>
		/// Gets the editor style used by the <see cref="EditValue(ITypeDescriptorContext, IServiceProvider, Object)"/> method.
		/// </summary>
		/// <param name="context">Provides context information about the edited component.</param>
		/// <returns>A UITypeEditorEditStyle value that specifies the style of editor used.</returns>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		/// <summary>
		/// Edits the specified object value using the editor style indicated by <see cref="GetEditStyle(ITypeDescriptorContext)"/>.
		/// </summary>
		/// <param name="context">Provides context information about the edited component.</param>
		/// <param name="provider">The IServiceProvider.</param>
		/// <param name="value">The object to edit.</param>
		/// <returns>The new value of the object.</returns>
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			editorService = (IWindowsFormsEditorService) provider.GetService(typeof(IWindowsFormsEditorService));
			imageListBox.ImageList = ImageList;
			if (editorService != null)
			{
				editorService.DropDownControl(imageListBox);
				// The selection is returned as a string. An empty selection keeps the original
				// value.
				if (imageListBox.SelectedItem != string.Empty)
				{
					return imageListBox.SelectedItem.ToString();
				}
			}

			return value;
		}

		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "context")]
		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Value")]
		public override void PaintValue(PaintValueEventArgs e)
		{
			if (e.Value.ToString().CompareTo(StringResources.Decoder.GetString(1095500427)) == 0)
			{
				e.Graphics.DrawImage(imageListBox.ListBoxIcon, e.Bounds);
				var text = e.Value.ToString();
				using (Brush brush = new SolidBrush(imageListBox.ForeColor))
				{
					e.Graphics.DrawString(text, imageListBox.Font, brush, new Rectangle(e.Bounds.Width + 10, 0, (int) e.Graphics.MeasureString(text, imageListBox.Font).Width + 10, e.Bounds.Height));
				}
			}
			// Otherwise the value is treated as an index into the image list, so it must parse as
			// an integer within range.
			else if (!(ImageList == null || ImageList.Images.Count <= 0))
			{
				var image = ImageList.Images[Convert.ToInt32(e.Value.ToString())];
				e.Graphics.DrawImage(image, e.Bounds);
			}
		}

		private void OnImageListBoxClosing(object sender, ClosingEventArgs e)
		{
			if (e.CanCloseNow)
			{
				// The close is ignored when the image list box reports that it cannot close yet.
				editorService.CloseDropDown();
			}
		}
	}
}
