/*
 * A Button that opens its ContextMenuStrip directly below itself when it is clicked, pressed with
 * the mouse, or given the Space key. A 25-pixel arrow strip is drawn at its right edge. The button
 * tracks its own PushButtonState. ShowContextMenu sets Pressed and subscribes to the menu's
 * Closing event, and the closing handler unsubscribes and calls ResetState. ResetState picks Hot,
 * Default or Normal from the cursor position and the focus. OnPaint recomputes the arrow
 * rectangle, and OnMouseUp uses that rectangle to decide whether a release counts as a click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	[ToolboxItem(true)]
	[System.ComponentModel.DesignerCategory("Code")]
	public class MenuButton : Button
	{
		private PushButtonState state;

		/// <summary>
		/// Set once in the static constructor to twice the system 3D border width. It insets the
		/// arrow strip and widens the preferred size.
		/// </summary>
		private static int borderWidth;

		/// <summary>
		/// Recomputed on every paint, so it reflects the most recent client size.
		/// </summary>
		private Rectangle dropDownRectangle;

		public MenuButton()
		{
			// 12 pixels of padding on the left and right.
			Padding = new Padding(12, 0, 12, 0);
		}

		public override ContextMenuStrip ContextMenuStrip
		{
			get
			{
				return base.ContextMenuStrip;
			}
			set
			{
				base.ContextMenuStrip = value;
				if (value != null)
				{
					((ContextMenuStrip)base.ContextMenuStrip).RenderMode = ToolStripRenderMode.System;
				}
			}
		}

		private PushButtonState State
		{
			get
			{
				return state;
			}
			set
			{
				// Repaints only on a real change, so repeated assignments of the same state cost
				// nothing.
				if (!state.Equals(value))
				{
					state = value;
					Invalidate();
				}
			}
		}

		public override Size GetPreferredSize(Size proposedSize)
		{
			Size preferredSize = base.GetPreferredSize(proposedSize);
			// Adds room for the arrow when the text plus 25 pixels would not fit. For example,
			// text 80 wide against a base width of 90 gives 105 > 90, so 25 + 2 × borderWidth is
			// added.
			if (!string.IsNullOrEmpty(Text) && TextRenderer.MeasureText(Text, Font).Width + 25 > preferredSize.Width)
			{
				return preferredSize + new Size(25 + borderWidth * 2, 0);
			}
			return preferredSize;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Opens the menu on Space and then still lets the base class handle the key.
			if (e.KeyCode.Equals(Keys.Space))
			{
				ShowContextMenu();
			}
			base.OnKeyDown(e);
		}

		protected override void OnClick(EventArgs e)
		{
			// base.OnClick is not called, so handlers attached to Click are not raised.
			ShowContextMenu();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			ShowContextMenu();
		}

		/// <summary>
		/// Hover highlighting leaves a Pressed or Disabled state untouched.
		/// </summary>
		protected override void OnMouseEnter(EventArgs e)
		{
			if (!State.Equals(PushButtonState.Pressed))
			{
				if (!State.Equals(PushButtonState.Disabled))
				{
					State = PushButtonState.Hot;
				}
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			if (!State.Equals(PushButtonState.Pressed))
			{
				if (!State.Equals(PushButtonState.Disabled))
				{
					if (Focused)
					{
						State = PushButtonState.Default;
						return;
					}
					State = PushButtonState.Normal;
				}
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			// Does nothing while the menu is showing. Otherwise it treats a release over the
			// button but outside the arrow strip as a click, which opens the menu.
			if (ContextMenuStrip == null || !((ContextMenuStrip)ContextMenuStrip).Visible)
			{
				ResetState();
				// Bounds is in the parent's coordinates, so the cursor is converted with
				// Parent.PointToClient. This requires Parent to be set.
				if (Bounds.Contains(Parent.PointToClient(Cursor.Position)) && !dropDownRectangle.Contains(e.Location))
				{
					OnClick(new EventArgs());
				}
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics graphics = e.Graphics;
			Rectangle clientRectangle = ClientRectangle;
			// For example, with a client width of 100 and borderWidth 4, the strip is at x 74 and
			// y 4, 25 wide and Height − 8 tall.
			dropDownRectangle = new Rectangle(clientRectangle.Right - 25 - 1, borderWidth, 25, clientRectangle.Height - borderWidth * 2);
			DrawArrow(graphics, dropDownRectangle);
		}

		private void DrawArrow(Graphics graphics, Rectangle bounds)
		{
			Point point = new Point(Convert.ToInt32(bounds.Left + bounds.Width / 2), Convert.ToInt32(bounds.Top + bounds.Height / 2));
			// Odd widths move the centre one pixel right. A width of 25 gives +1. The triangle is
			// 9 pixels wide and 5 tall.
			point.X += bounds.Width % 2;
			Point[] points = new Point[]
			{
				new Point(point.X - 4, point.Y - 1),
				new Point(point.X + 5, point.Y - 1),
				new Point(point.X, point.Y + 4)
			};
			if (Enabled)
			{
				graphics.FillPolygon(SystemBrushes.ControlText, points);
				return;
			}
			graphics.FillPolygon(SystemBrushes.GrayText, points);
		}

		private void ShowContextMenu()
		{
			// Pressed is set even when there is no menu. It then stays until ResetState runs.
			State = PushButtonState.Pressed;
			if (ContextMenuStrip == null)
			{
				return;
			}
			((ToolStripDropDown)ContextMenuStrip).Closing += OnContextMenuClosing;
			((ContextMenuStrip)ContextMenuStrip).Show(this, new Point(0, base.Height), ToolStripDropDownDirection.BelowRight);
			// If the menu did not open at the button's lower-left screen point, it is closed and
			// shown again. Close raises Closing, which removes the handler, so the handler is
			// added back before the second Show.
			if (((ContextMenuStrip)ContextMenuStrip).Bounds.Location != PointToScreen(new Point(0, base.Height)))
			{
				((ContextMenuStrip)ContextMenuStrip).Close();
				((ToolStripDropDown)ContextMenuStrip).Closing += OnContextMenuClosing;
				((ContextMenuStrip)ContextMenuStrip).Show(this, new Point(0, base.Height), ToolStripDropDownDirection.BelowRight);
			}
			// Selects the first item so the keyboard can be used in the menu at once.
			if (((ContextMenuStrip)ContextMenuStrip).Items != null && ((ContextMenuStrip)ContextMenuStrip).Items.Count > 0)
			{
				((ContextMenuStrip)ContextMenuStrip).Items[0].Select();
			}
		}

		/// <summary>
		/// Unsubscribes itself, so each Show has exactly one matching handler.
		/// </summary>
		private void OnContextMenuClosing(object sender, ToolStripDropDownClosingEventArgs e)
		{
			ContextMenuStrip contextMenuStrip = sender as ContextMenuStrip;
			if (contextMenuStrip != null)
			{
				contextMenuStrip.Closing -= OnContextMenuClosing;
			}
			ResetState();
		}

		private void ResetState()
		{
			// Priority: the cursor over the button gives Hot, otherwise focus gives Default,
			// otherwise Normal.
			if (Bounds.Contains(Parent.PointToClient(Cursor.Position)))
			{
				State = PushButtonState.Hot;
				return;
			}
			if (Focused)
			{
				State = PushButtonState.Default;
				return;
			}
			State = PushButtonState.Normal;
		}

		static MenuButton()
		{
			borderWidth = SystemInformation.Border3DSize.Width * 2;
		}
	}
}
