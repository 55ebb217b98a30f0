/*
 * Defines a DevExpress date editor registered under the name "DaltavoDateEdit", pairing this
 * repository item with the private CustomDateEdit control. The static constructors of both classes
 * call the registration method, so it runs when either type is first used. Each time the calendar
 * popup opens, the editor gives its Today and Clear buttons German captions.
 */
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using DevExpress.Accessibility;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace SwiRaC
{
	/// <summary>
	/// This class acts like a custom editor.
	/// </summary>
	[UserRepositoryItem("RegisterDaltavoDateEdit")]
	public class RepositoryItemCustomDateEdit : RepositoryItemDateEdit
	{
		static RepositoryItemCustomDateEdit()
		{
			RepositoryItemCustomDateEdit.RegisterDaltavoDateEdit();
		}

		public RepositoryItemCustomDateEdit()
		{
		}

		/// <summary>
		/// Must equal the name passed to EditorClassInfo, which links this item to its editor.
		/// </summary>
		public override string EditorTypeName
		{
			get
			{
				return "DaltavoDateEdit";
			}
		}

		/// <summary>
		/// Adds the editor under the name "DaltavoDateEdit", which must match both EditorTypeName
		/// overrides.
		/// </summary>
		public static void RegisterDaltavoDateEdit()
		{
			Image image = null;
			// If loading the embedded icon throws, for example when the resource is absent, the
			// error is swallowed and the editor registers without an image.
			try
			{
				image = (Bitmap)Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("MBONBKDKJCLDLAMMPFNLFOIGVAVHJAVAGIAVA.Icons.EditDate.png"));
			}
			catch
			{
			}
			EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo("DaltavoDateEdit", typeof(CustomDateEdit), typeof(RepositoryItemCustomDateEdit), typeof(DateEditViewInfo), new ButtonEditPainter(), true, image, typeof(PopupEditAccessible)));
		}

		[ToolboxBitmap(typeof(CustomDateEdit))]
		[DesignerCategory("Code")]
		[ToolboxItem(true)]
		private class CustomDateEdit : DateEdit
		{
			static CustomDateEdit()
			{
				RepositoryItemCustomDateEdit.RegisterDaltavoDateEdit();
			}

			private void LocalizeCalendarButtons()
			{
				DateEditCalendar dateEditCalendar = this.FindCalendar();
				if (dateEditCalendar == null)
				{
					return;
				}
				foreach (Control control in dateEditCalendar.Controls)
				{
					// Children that are not SimpleButtons become null through the as cast and are
					// skipped by LocalizeButton.
					this.LocalizeButton(control as SimpleButton);
				}
			}

			private void LocalizeButton(SimpleButton button)
			{
				if (button == null)
				{
					return;
				}
				if (this.IsTodayButton(button))
				{
					button.Text = "Heute";
					return;
				}
				if (this.IsClearButton(button))
				{
					button.Text = "Löschen";
				}
			}

			private bool IsClearButton(SimpleButton button)
			{
				return CustomDateEdit.IsButton(button, "Clear");
			}

			private bool IsTodayButton(SimpleButton button)
			{
				return CustomDateEdit.IsButton(button, "Today");
			}

			private static bool IsButton(SimpleButton button, string name)
			{
				if (button == null)
				{
					return false;
				}
				// The Tag remembers which button this is. After the first popup renames "Today" to
				// "Heute", the Text no longer matches, so later popups identify the button by its
				// Tag of "Today".
				string text = button.Tag as string;
				if (!string.IsNullOrEmpty(text))
				{
					// The comparison ignores case; a Tag holding a different non-empty string
					// returns false without checking the text.
					return string.Compare(text, name, true) == 0;
				}
				if (string.Compare(button.Text, name, true) == 0)
				{
					button.Tag = name;
					return true;
				}
				return false;
			}

			private DateEditCalendar FindCalendar()
			{
				if (this.PopupForm == null)
				{
					return null;
				}
				// Only direct children of the popup form are searched, and the first calendar
				// found is used.
				foreach (Control control in this.PopupForm.Controls)
				{
					if (control is DateEditCalendar)
					{
						return control as DateEditCalendar;
					}
				}
				return null;
			}

			protected override void OnPopupShown()
			{
				base.OnPopupShown();
				this.LocalizeCalendarButtons();
			}

			public override string EditorTypeName
			{
				get
				{
					return "DaltavoDateEdit";
				}
			}

			[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
			public new RepositoryItemCustomDateEdit Properties
			{
				get
				{
					// Yields null when the underlying properties object is not a
					// RepositoryItemCustomDateEdit.
					return base.Properties as RepositoryItemCustomDateEdit;
				}
			}
		}
	}
}
