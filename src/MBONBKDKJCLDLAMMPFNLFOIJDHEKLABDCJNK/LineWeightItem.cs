/*
 * Holds one line weight value in hundredths and supplies its display text and drawing. Description
 * formats the value. ToString returns that text, and Draw passes the text and the weight to
 * ColorPaintHelper to paint a line sample.
 */
using System.Drawing;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	public class LineWeightItem
	{
		private int weight;

		internal LineWeightItem(int value)
		{
			Weight = value;
		}

		internal int Weight
		{
			get
			{
				return weight;
			}
			private set
			{
				weight = value;
			}
		}

		internal virtual string Description
		{
			get
			{
				// Weight is in hundredths, so 25 is passed to the looked-up format as the double
				// 0.25. A second looked-up string follows it as the next argument.
				return string.Format(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(169378), (double)Weight / 100.0, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(169406));
			}
		}

		public override string ToString()
		{
			return Description;
		}

		internal virtual void Draw(Graphics graphics, Rectangle bounds, Font font, Color color, int mode)
		{
			ColorPaintHelper.DrawLineSample(Description, Weight, graphics, bounds, font, color, mode);
		}
	}
}
