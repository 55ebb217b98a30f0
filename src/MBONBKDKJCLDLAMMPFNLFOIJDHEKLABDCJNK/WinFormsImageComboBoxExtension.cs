/*
 * Adds AutoCAD-style color pickers to DevExpress image combo boxes. Each repository item fills its
 * Items list with color objects and draws each dropdown row itself, as a swatch followed by the
 * color name. AcadColorEditPainter draws the closed editor the same way from its EditValue. The
 * editor classes register their repository item and painter on first use, so the designer and
 * repository can create them by name. ColorPaintHelper holds the shared drawing routines for the
 * selection box and line-weight samples.
 */
using System;
using System.Collections;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Utils.Controls;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Frames;
using DevExpress.Utils.Serializing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// Repository item holding the color list; the three flags decide which entries FillItems puts
	/// in the list.
	/// </summary>
	[UserRepositoryItem("RegisterCustomEdit")]
	public class RepositoryItemAcadColorEdit : RepositoryItemImageComboBox
	{
		/// <summary>
		/// When true, FillItems adds the ByBlock entry after the ByLayer entry.
		/// </summary>
		private bool byBlock;

		private bool byLayer;

		/// <summary>
		/// Set to true by the constructor, so a new item lists only the direct colors until the
		/// flags change.
		/// </summary>
		private bool standardAcadColors;

		/// <summary>
		/// Each setter rebuilds the list only when the value actually changes, so setting the
		/// current value again keeps the current items and selection.
		/// </summary>
		public bool ByBlock
		{
			get
			{
				return byBlock;
			}
			set
			{
				if (byBlock != value)
				{
					byBlock = value;
					FillItems();
				}
			}
		}

		public bool ByLayer
		{
			get
			{
				return byLayer;
			}
			set
			{
				if (byLayer != value)
				{
					byLayer = value;
					FillItems();
				}
			}
		}

		public bool StandardAcadColors
		{
			get
			{
				return standardAcadColors;
			}
			set
			{
				if (standardAcadColors != value)
				{
					standardAcadColors = value;
					FillItems();
				}
			}
		}

		public override string EditorTypeName
		{
			get
			{
				return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(168276);
			}
		}

		/// <summary>
		/// The three flags are copied straight into the fields and not through the properties, so
		/// no list rebuild is triggered here. BeginUpdate/EndUpdate wrap the base copy, and the
		/// finally block runs EndUpdate even when the early return is taken for a source of another
		/// type.
		/// </summary>
		public override void Assign(RepositoryItem item)
		{
			BeginUpdate();
			try
			{
				base.Assign(item);
				RepositoryItemAcadColorEdit source = item as RepositoryItemAcadColorEdit;
				if (source == null)
				{
					return;
				}
				byBlock = source.byBlock;
				byLayer = source.byLayer;
				standardAcadColors = source.standardAcadColors;
			}
			finally
			{
				EndUpdate();
			}
		}

		/// <summary>
		/// Runs once per AppDomain, so the editor is registered before the first repository item is
		/// created.
		/// </summary>
		static RepositoryItemAcadColorEdit()
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			RegisterCustomEdit();
		}

		/// <summary>
		/// The text box is hidden and auto-complete is off, so the value can only be picked from
		/// the owner-drawn list. The list is filled only after standardAcadColors is set, so a new
		/// item starts with the direct colors.
		/// </summary>
		public RepositoryItemAcadColorEdit()
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			standardAcadColors = true;
			base.TextEditStyle = TextEditStyles.HideTextEditor;
			base.DrawItem += new ListBoxDrawItemEventHandler(DrawColorItem);
			FillItems();
			base.AutoComplete = false;
		}

		/// <summary>
		/// If the embedded icon cannot be loaded, the exception is swallowed and the editor is
		/// still registered with a null image. The name passed here matches EditorTypeName, which
		/// ties AcadColorEdit, this repository item and AcadColorEditPainter together.
		/// </summary>
		public static void RegisterCustomEdit()
		{
			Image image = null;
			try
			{
				image = (Bitmap)Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(168306)));
			}
			catch
			{
			}
			EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(168276), typeof(AcadColorEdit), typeof(RepositoryItemAcadColorEdit), typeof(ImageComboBoxEditViewInfo), new AcadColorEditPainter(), true, image));
		}

		/// <summary>
		/// Rebuilds the list in a fixed order: ByLayer first, then ByBlock, then every direct
		/// color. If StandardAcadColors is false, the list holds at most the two special entries.
		/// </summary>
		private void FillItems()
		{
			((IList)base.Items).Clear();
			if (base.Items.Count == 0)
			{
				if (ByLayer)
				{
					base.Items.Add(new ImageComboBoxItem((object)DRAVEVIO.SrcDotNet.CAD.SAcadColors.Instance.ByLayer));
				}
				if (ByBlock)
				{
					base.Items.Add(new ImageComboBoxItem((object)DRAVEVIO.SrcDotNet.CAD.SAcadColors.Instance.ByBlock));
				}
				if (!StandardAcadColors)
				{
					return;
				}
				for (int i = 0; i < DRAVEVIO.SrcDotNet.CAD.SAcadColors.Instance.DirectAcadColors.Count; i++)
				{
					base.Items.Add(new ImageComboBoxItem((object)DRAVEVIO.SrcDotNet.CAD.SAcadColors.Instance.DirectAcadColors[i]));
				}
			}
		}

		/// <summary>
		/// Selects the first item whose color number equals that of the argument. Nothing happens
		/// when there is no owner edit or no item matches. Every item value is treated as an
		/// AcadColorBase.
		/// </summary>
		public void SelectColor(DRAVEVIO.SrcDotNet.CAD.AcadColorBase color)
		{
			if (base.OwnerEdit != null)
			{
				for (int i = 0; i < base.Items.Count; i++)
				{
					if ((base.Items[i].Value as DRAVEVIO.SrcDotNet.CAD.AcadColorBase).AcadColorNumber == color.AcadColorNumber)
					{
						base.OwnerEdit.SelectedIndex = i;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Owner-draws a dropdown row: a square swatch at the left, then the name. Setting Handled
		/// stops the default drawing, but only for items that carry a color. Any drawing exception
		/// goes to ErrorReporter instead of escaping the paint call.
		/// </summary>
		protected void DrawColorItem(object sender, ListBoxDrawItemEventArgs e)
		{
			try
			{
				e.Appearance.DrawBackground(e.Cache, e.Bounds);
				ImageComboBoxItem item = e.Item as ImageComboBoxItem;
				if (item != null)
				{
					DRAVEVIO.SrcDotNet.CAD.AcadColorBase color = item.Value as DRAVEVIO.SrcDotNet.CAD.AcadColorBase;
					if (color != null)
					{
						Rectangle bounds = e.Bounds;
						// Makes the swatch square and 1px inset: a 200x20 row at (0,0) gives a
						// swatch at (1,1) sized 18x18.
						bounds.Width = bounds.Height;
						bounds.Inflate(-1, -1);
						// Highlight colors are used only when the state equals Selected exactly.
						Color textColor = (e.State == DrawItemState.Selected) ? SystemColors.HighlightText : SystemColors.ControlText;
						Pen framePen = (e.State == DrawItemState.Selected) ? SystemPens.HighlightText : SystemPens.ControlText;
						if (color.HasWinFormsColor)
						{
							using (SolidBrush brush = new SolidBrush(color.WinFormsColor))
							{
								e.Graphics.FillRectangle(brush, bounds);
								// Paints the upper-right half of the swatch black over the fill,
								// so the white/black color shows both shades.
								if (color.IsWhiteBlack)
								{
									e.Graphics.FillPolygon(Brushes.Black, new Point[3]
									{
										bounds.Location,
										new Point(bounds.Right, bounds.Top),
										new Point(bounds.Right, bounds.Bottom)
									});
								}
								e.Graphics.DrawRectangle(framePen, bounds);
							}
						}
						// With a swatch, the text starts one row-height in: the 200x20 row gives
						// text bounds (20,0,180,20). Without one, the text takes the whole row,
						// shifted 3px left.
						bounds = (color.HasWinFormsColor ? new Rectangle(e.Bounds.Left + e.Bounds.Height, e.Bounds.Top, e.Bounds.Width - e.Bounds.Height, e.Bounds.Height) : new Rectangle(e.Bounds.Left - 3, e.Bounds.Top, e.Bounds.Width, e.Bounds.Height));
						TextRenderer.DrawText(e.Graphics, color.Name, e.Appearance.Font, bounds, textColor, TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter | TextFormatFlags.LeftAndRightPadding);
						e.Handled = true;
					}
				}
			}
			catch (Exception ex)
			{
				ErrorReporter.Handle(ex);
			}
		}
	}
	/// <summary>
	/// Same editor, but the list is built from the DalvaDorAcadColors set instead of the flags.
	/// </summary>
	public class RepositoryItemDalvaDorColorEdit : RepositoryItemAcadColorEdit
	{
		/// <summary>
		/// The base constructor has already run its own FillItems and hooked DrawColorItem before
		/// this body runs.
		/// </summary>
		public RepositoryItemDalvaDorColorEdit()
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			base.TextEditStyle = TextEditStyles.HideTextEditor;
			base.DrawItem += new ListBoxDrawItemEventHandler(DrawColorItem);
			FillItems();
			base.AutoComplete = false;
		}

		/// <summary>
		/// Private, so it does not override the base method: the inherited
		/// ByLayer/ByBlock/StandardAcadColors setters still rebuild with the base FillItems.
		/// </summary>
		private void FillItems()
		{
			((IList)base.Items).Clear();
			for (int i = 0; i < DRAVEVIO.SrcDotNet.CAD.SAcadColors.Instance.DalvaDorAcadColors.Count; i++)
			{
				base.Items.Add(new ImageComboBoxItem((object)DRAVEVIO.SrcDotNet.CAD.SAcadColors.Instance.DalvaDorAcadColors[i]));
			}
		}

		/// <summary>
		/// Loads the same icon resource and registers under the same editor name as
		/// RegisterCustomEdit, but with the DalvaDor editor and repository types.
		/// </summary>
		public static void RegisterDalvaDorEdit()
		{
			Image image = null;
			try
			{
				image = (Bitmap)Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(168306)));
			}
			catch
			{
			}
			EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(168276), typeof(DalvaDorColorEdit), typeof(RepositoryItemDalvaDorColorEdit), typeof(ImageComboBoxEditViewInfo), new AcadColorEditPainter(), true, image));
		}
	}
	/// <summary>
	/// Paints the closed editor's value with the same swatch-and-name layout as the dropdown rows.
	/// </summary>
	public class AcadColorEditPainter : ImageComboBoxEditPainter
	{
		public AcadColorEditPainter()
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
		}

		protected override void DrawText(ControlGraphicsInfoArgs info)
		{
			ImageComboBoxEditViewInfo viewInfo = info.ViewInfo as ImageComboBoxEditViewInfo;
			if (viewInfo != null)
			{
				if (info.ViewInfo.State != ObjectState.Normal && info.ViewInfo.State != ObjectState.Hot)
				{
					ColorPaintHelper.DrawSelection(info.Graphics, info.ViewInfo.Bounds);
				}
				DRAVEVIO.SrcDotNet.CAD.AcadColorBase color = viewInfo.EditValue as DRAVEVIO.SrcDotNet.CAD.AcadColorBase;
				if (color != null)
				{
					Rectangle bounds = info.ViewInfo.Bounds;
					bounds.Width = bounds.Height;
					// Insets the swatch by 3px, more than in the dropdown: a 20px-high editor
					// gives a 14x14 swatch at (3,3) relative to its bounds.
					bounds.Inflate(-3, -3);
					if (color.HasWinFormsColor)
					{
						using (SolidBrush brush = new SolidBrush(color.WinFormsColor))
						{
							info.Graphics.FillRectangle(brush, bounds);
							if (color.IsWhiteBlack)
							{
								info.Graphics.FillPolygon(Brushes.Black, new Point[3]
								{
									bounds.Location,
									new Point(bounds.Right, bounds.Top),
									new Point(bounds.Right, bounds.Bottom)
								});
							}
							// The frame is always black here, whatever the state, unlike the
							// dropdown rows.
							info.Graphics.DrawRectangle(Pens.Black, bounds);
						}
					}
					Color textColor = (info.ViewInfo.State != ObjectState.Normal && info.ViewInfo.State != ObjectState.Hot) ? SystemColors.HighlightText : info.ViewInfo.PaintAppearance.ForeColor;
					bounds = (color.HasWinFormsColor ? new Rectangle(info.ViewInfo.Bounds.Left + info.ViewInfo.Bounds.Height, info.ViewInfo.Bounds.Top, info.ViewInfo.Bounds.Width - info.ViewInfo.Bounds.Height, info.ViewInfo.Bounds.Height) : new Rectangle(info.ViewInfo.Bounds.Left - 3, info.ViewInfo.Bounds.Top, info.ViewInfo.Bounds.Width, info.ViewInfo.Bounds.Height));
					TextRenderer.DrawText(info.Graphics, color.Name, info.ViewInfo.PaintAppearance.Font, bounds, textColor, TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter | TextFormatFlags.LeftAndRightPadding);
				}
			}
		}
	}
	/// <summary>
	/// Editor control for RepositoryItemAcadColorEdit. Its static constructor makes sure the
	/// registration exists before any instance is built.
	/// </summary>
	public class AcadColorEdit : ImageComboBoxEdit
	{
		private ImageComboBoxEditAutoSearchHelper keyHandler;

		/// <summary>
		/// Typed view of the base Properties; it is null if the repository item is not a
		/// RepositoryItemAcadColorEdit.
		/// </summary>
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
		public new RepositoryItemAcadColorEdit Properties
		{
			get
			{
				return base.Properties as RepositoryItemAcadColorEdit;
			}
		}

		public override string EditorTypeName
		{
			get
			{
				return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(168276);
			}
		}

		static AcadColorEdit()
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			RepositoryItemAcadColorEdit.RegisterCustomEdit();
		}

		public AcadColorEdit()
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			// Auto-search helper that lets typed keys move the selection even though the text
			// editor is hidden.
			keyHandler = new ImageComboBoxEditAutoSearchHelper(this);
		}

		/// <summary>
		/// Key handling runs on key-up, after the base handler, and only when the base left the
		/// event unhandled.
		/// </summary>
		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);
			if (!e.Handled && keyHandler != null)
			{
				keyHandler.HandleKeyDown(e, true);
			}
		}

		public void SelectColor(DRAVEVIO.SrcDotNet.CAD.AcadColorBase color)
		{
			Properties.SelectColor(color);
		}
	}
	/// <summary>
	/// Counterpart of AcadColorEdit for the DalvaDor repository item; its statics register through
	/// RegisterDalvaDorEdit.
	/// </summary>
	public class DalvaDorColorEdit : ImageComboBoxEdit
	{
		private ImageComboBoxEditAutoSearchHelper keyHandler;

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
		public new RepositoryItemDalvaDorColorEdit Properties
		{
			get
			{
				return base.Properties as RepositoryItemDalvaDorColorEdit;
			}
		}

		public override string EditorTypeName
		{
			get
			{
				return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(168276);
			}
		}

		static DalvaDorColorEdit()
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			RepositoryItemDalvaDorColorEdit.RegisterDalvaDorEdit();
		}

		public DalvaDorColorEdit()
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			keyHandler = new ImageComboBoxEditAutoSearchHelper(this);
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);
			if (!e.Handled && keyHandler != null)
			{
				keyHandler.HandleKeyDown(e, true);
			}
		}

		/// <summary>
		/// Delegates to the repository item, so it matches by color number against the DalvaDor
		/// list.
		/// </summary>
		public void SelectColor(DRAVEVIO.SrcDotNet.CAD.AcadColorBase color)
		{
			Properties.SelectColor(color);
		}
	}
	public class ColorPaintHelper
	{
		/// <summary>
		/// Rounds the GDI+ measured width with Math.Round's default to-even mode: 42.5 becomes 42
		/// and 43.5 becomes 44.
		/// </summary>
		public static int MeasureTextWidth(string text, Graphics graphics, Font font)
		{
			return (int)Math.Round((double)graphics.MeasureString(text, font).Width);
		}

		/// <summary>
		/// Draws a horizontal black line at mid-height from 3px inside the left edge up to where
		/// the text starts, then the text. With bounds (0,0,100,20) and textWidth 30, the line runs
		/// from (3,10) to (70,10).
		/// </summary>
		internal static void DrawLineSample(string text, int lineWeight, Graphics graphics, Rectangle bounds, Font font, Color textColor, int textWidth)
		{
			GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(graphics);
			GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(bounds);
			GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(font);
			GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(textColor);
			Point start = new Point(bounds.Left + 3, bounds.Bottom - bounds.Height / 2);
			Point end = new Point(bounds.Right - textWidth, bounds.Bottom - bounds.Height / 2);
			// Integer division sets the pen width: lineWeight 30 gives 2, and any weight below 15
			// gives width 0.
			using (Pen pen = new Pen(Color.Black, (float)(lineWeight / 15)))
			{
				graphics.DrawLine(pen, start, end);
			}
			// The text box starts at the end of the line and keeps the full bounds width, so it
			// can extend past the right edge. EndEllipsis trims the text only at that wider edge.
			Rectangle textBounds = new Rectangle(bounds.Right - textWidth, bounds.Top, bounds.Width, bounds.Height);
			TextRenderer.DrawText(graphics, text, font, textBounds, textColor, TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter | TextFormatFlags.LeftAndRightPadding);
		}

		internal static void DrawSelection(Graphics graphics, Rectangle bounds)
		{
			GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(graphics);
			GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(bounds);
			int margin = 2;
			// Insets 1px on the left and 2px elsewhere: bounds (0,0,100,20) give a highlight of
			// (1,2,96,16), outlined with the window-color pen.
			Rectangle selection = new Rectangle(bounds.X + (margin - 1), bounds.Y + margin, bounds.Width - margin * 2, bounds.Height - margin * 2);
			using (SolidBrush brush = new SolidBrush(SystemColors.Highlight))
			{
				graphics.FillRectangle(brush, selection);
				graphics.DrawRectangle(SystemPens.Window, selection);
			}
		}

		public ColorPaintHelper()
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
		}
	}
}
