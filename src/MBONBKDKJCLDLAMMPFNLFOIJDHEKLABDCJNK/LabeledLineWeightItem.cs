/*
 * Represents a line weight entry that shows a fixed caption instead of a weight sample. The
 * caption is given at construction, returned as Description, and drawn as plain text in place of
 * the base class's line sample.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	public class LabeledLineWeightItem : LineWeightItem
	{
		private readonly string descriptionText;

		public LabeledLineWeightItem(int weight, string description)
			: base(weight)
		{
			descriptionText = description;
		}

		internal override string Description
		{
			get
			{
				return descriptionText;
			}
		}

		internal override void Draw(Graphics graphics, Rectangle bounds, Font font, Color color, int mode)
		{
			// Shifts the text box 3 pixels left of the given bounds. Overlong captions end in an
			// ellipsis.
			Rectangle rectangle = new Rectangle(bounds.Left - 3, bounds.Top, bounds.Width, bounds.Height);
			TextRenderer.DrawText(graphics, Description, font, rectangle, color, TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter | TextFormatFlags.LeftAndRightPadding);
		}
	}
}
