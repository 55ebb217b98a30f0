/*
 * A TextBox that shows placeholder text in a separate color and italic font while it holds no real
 * input. The IsWatermark setter swaps Text, the base fore color and the font style together, and
 * the focus handlers drive it: focus clears the placeholder, and leaving a blank box restores it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace WatermarkControls
{
    public class WatermarkTextBox : TextBox
    {
        private bool isWatermark;
        private string watermark;
        private Color watermarkForeColor;
        private Color foreColor;

        public WatermarkTextBox()
            : base()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();

            this.ForeColor = base.ForeColor;
            this.WatermarkForeColor = SystemColors.GrayText;
            this.IsWatermark = true;
        }

        public bool IsWatermark
        {
            get
            {
                return this.isWatermark;
            }
            set
            {
                // Skipping unchanged values keeps a repeated assignment from wiping typed text or
                // rebuilding the font.
                if (value != this.isWatermark)
                {
                    this.isWatermark = value;
                    if (this.isWatermark)
                    {
                        this.Text = this.Watermark;
                        base.ForeColor = this.WatermarkForeColor;
                        this.Font = new Font(this.Font, FontStyle.Italic);
                    }
                    else
                    {
                        // Clearing Text on leaving watermark mode stops the placeholder from being
                        // kept as real input.
                        this.Text = String.Empty;
                        base.ForeColor = this.ForeColor;
                        this.Font = new Font(this.Font, FontStyle.Regular);
                    }
                }
            }
        }

        public Color WatermarkForeColor
        {
            get
            {
                return this.watermarkForeColor;
            }
            set
            {
                this.watermarkForeColor = value;
            }
        }

        /// <summary>
        /// Hides the base ForeColor and only stores the input color, which base.ForeColor takes on
        /// when watermark mode ends.
        /// </summary>
        public Color ForeColor
        {
            get
            {
                return this.foreColor;
            }
            set
            {
                this.foreColor = value;
            }
        }

        public string Watermark
        {
            get
            {
                return this.watermark;
            }
            set
            {
                this.watermark = value;
                // A new placeholder shows at once only while the watermark is displayed.
                if (this.IsWatermark)
                {
                    this.Text = this.watermark;
                }
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (this.IsWatermark)
            {
                this.IsWatermark = false;
            }
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            // Whitespace-only input such as "   " counts as empty and is replaced by the
            // watermark.
            if (string.IsNullOrWhiteSpace(this.Text))
            {
                this.IsWatermark = true;
            }
        }
    }
}
