using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace CustomControls
{
	/// <summary>
	/// Represents a UI type editor for editing items in a <see cref="ListBox"/>.
	///</summary>
	[SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
	public sealed class ListTypeEditor : UITypeEditor
	{
		private ListBox listBox;
		private IWindowsFormsEditorService editorService;
		/// <summary>
		/// The item source is static, so every editor instance shows the most recently assigned
		/// list.
		/// </summary>
		private static object[] list;

		/// <summary>
		/// Initializes a new instance of the <see cref="ListTypeEditor"/> class.
		///</summary>
		[SuppressMessage("Microsoft.Performance", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.Windows.Forms.ListBox")]	
		public ListTypeEditor()
		{
			listBox = new ListBox();
			listBox.BorderStyle = BorderStyle.None;
			listBox.Click += OnListBoxClick;
		}

		/// <summary>
		/// Gets or sets the items offered by the editor.
		/// </summary>
		public static object[] List
		{
			get => list;
			set => list = value;
		}

		/// <summary>
		/// Gets the editor style used by the <see cref="EditValue(ITypeDescriptorContext, IServiceProvider, Object)"/> method.
		/// </summary>
		/// <param name="context">An <see cref="ITypeDescriptorContext"/> that can be used to gain additional context information.</param>
		/// <returns>A <see cref="UITypeEditorEditStyle"/> value that indicates the style of editor used by the <see cref="UITypeEditor.EditValue(ITypeDescriptorContext, IServiceProvider, Object)"/> method. If the <see cref="UITypeEditor"/> does not support this method, then <see cref="UITypeEditorEditStyle.None"/> is returned.</returns>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		/// <summary>
		/// Edits the specified object's value using the editor style indicated by the <see cref="GetEditStyle(ITypeDescriptorContext)"/> method.
		/// </summary>
		/// <param name="context">An <see cref="ITypeDescriptorContext"/> that can be used to gain additional context information.</param>
		/// <param name="provider">An <see cref="IServiceProvider"/> that this editor can use to obtain services.</param>
		/// <param name="value">The object to edit.</param>
		/// <returns>The new value of the object. If the value of the object has not changed, this should return the same object it was passed.</returns>
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			// The items are rebuilt from the static List on each edit. AddRange requires List to
			// be non-null.
			listBox.Items.Clear();
			listBox.Items.AddRange(List);
			// The drop-down is sized to fit all items.
			listBox.Height = listBox.PreferredHeight;

			editorService = (IWindowsFormsEditorService) provider.GetService(typeof(IWindowsFormsEditorService));
			if (editorService != null)
			{
				// DropDownControl blocks until the drop-down closes. A click closes it, and the
				// selection is then returned, which is null if nothing was picked.
				editorService.DropDownControl(listBox);
				return listBox.SelectedItem;
			}

			// Without the editor service, the value comes back unchanged.
			return value;
		}

		private void OnListBoxClick(object sender, EventArgs e)
		{
			// This relies on editorService having been set by EditValue before the list box can be
			// clicked.
			editorService.CloseDropDown();
		}
	}
}
