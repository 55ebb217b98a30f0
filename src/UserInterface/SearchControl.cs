/*
 * A search box made of a watermark text box, a clear button and a search button, which sends the
 * typed text to the target chosen by SearchProvider. Setting Style lays out the text box, colors
 * and button images, and OnPaint draws a one-pixel border whose color follows Style. Both setters
 * touch child controls, so they work only after InitializeComponent has run. Return or the search
 * button runs a search, Delete or the clear button empties the text, and the clear button shows
 * only while real text is present. A search click in PaletteCenter style switches to the focused
 * style for two seconds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace UserInterface
{
    [Designer(typeof(ControlDesigner))]
    [ToolboxItem(true)]
    public class SearchControl : UserControl
    {
        /// <summary>
        /// Border colors per style, read by OnPaint and assigned once in the static constructor.
        /// </summary>
        private static readonly Color PaletteCenterBorderColor;
        private static readonly Color PaletteCenterFocusedBorderColor;
        private static readonly Color BaseBorderColor;

        private Melvemex.Shared.General.UserinterfaceLayer.General.ESearchProvider searchProvider;
        private Melvemex.Shared.General.UserinterfaceLayer.General.SearchControlStyle style;
        private System.ComponentModel.IContainer components;
        private CustomControls.ImageButton searchButton;
        private CustomControls.ImageButton exitButton;
        private System.Windows.Forms.Panel textBoxPanel;
        private WatermarkControls.WatermarkTextBox textBox;

        public SearchControl()
        {

            InitializeComponent();
            // The field is set directly, so UpdateWatermark is not called and the watermark stays
            // null from InitializeComponent until SearchProvider or Style is set.
            searchProvider = Melvemex.Shared.General.UserinterfaceLayer.General.ESearchProvider.MirinorHelp;
        }

        static SearchControl()
        {

            PaletteCenterBorderColor = Color.FromArgb(79, 163, 105);
            PaletteCenterFocusedBorderColor = Color.FromArgb(63, 130, 84);
            BaseBorderColor = Color.LightGray;
        }

        public override bool Focused => textBox.Focused;
        /// <summary>
        /// False while the text is blank or whitespace, or while the watermark is showing, so the
        /// watermark text is never searched and the clear button stays hidden.
        /// </summary>
        private bool IsValidSearchText => !string.IsNullOrWhiteSpace(textBox.Text) && !textBox.IsWatermark;

        public Melvemex.Shared.General.UserinterfaceLayer.General.ESearchProvider SearchProvider
        {
            get => searchProvider;
            set
            {
                searchProvider = value;
                UpdateWatermark();
            }
        }

        /// <summary>
        /// Any provider other than Bimme gets the same watermark as MirinorHelp.
        /// </summary>
        private void UpdateWatermark()
        {
            switch (searchProvider)
            {
                case Melvemex.Shared.General.UserinterfaceLayer.General.ESearchProvider.Bimme:
                    textBox.Watermark = Localization.TextDictionary.GetText(1095500807);
                    break;
                case Melvemex.Shared.General.UserinterfaceLayer.General.ESearchProvider.MirinorHelp:
                    textBox.Watermark = Localization.TextDictionary.GetText(1095500501);
                    break;
                default:
                    textBox.Watermark = Localization.TextDictionary.GetText(1095500501);
                    break;
            }
        }

        /// <summary>
        /// Invalid text becomes an empty string, so a search still runs, but with an empty query.
        /// </summary>
        private string SearchText => IsValidSearchText ? textBox.Text : string.Empty;

        public Melvemex.Shared.General.UserinterfaceLayer.General.SearchControlStyle Style
        {
            get => style;
            set
            {
                style = value;
                switch (value)
                {
                    case Melvemex.Shared.General.UserinterfaceLayer.General.SearchControlStyle.DalvaDor:
                        ApplyBaseStyle();
                        break;
                    case Melvemex.Shared.General.UserinterfaceLayer.General.SearchControlStyle.PaletteCenter:
                        ApplyPaletteCenterStyle();
                        // ApplyPaletteCenterStyle leaves the search image alone, so each palette
                        // case sets its own image afterwards.
                        searchButton.BackgroundImage = Melvemex.Shared.General.UserinterfaceLayer.Resources.ALULImages20x20.Search_PC;
                        break;
                    case Melvemex.Shared.General.UserinterfaceLayer.General.SearchControlStyle.PaletteCenterFocused:
                        ApplyPaletteCenterStyle();
                        searchButton.BackgroundImage = Melvemex.Shared.General.UserinterfaceLayer.Resources.ALULImages20x20.Search_PC_dark_green;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(StringResources.EncodedStrings.Get(13382), value, null);
                }
            }
        }

        public string Watermark
        {
            get => textBox.Watermark;
            set => textBox.Watermark = value;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Color borderColor;
            switch (Style)
            {
                case Melvemex.Shared.General.UserinterfaceLayer.General.SearchControlStyle.DalvaDor:
                    borderColor = BaseBorderColor;
                    break;
                case Melvemex.Shared.General.UserinterfaceLayer.General.SearchControlStyle.PaletteCenter:
                    borderColor = PaletteCenterBorderColor;
                    break;
                case Melvemex.Shared.General.UserinterfaceLayer.General.SearchControlStyle.PaletteCenterFocused:
                    borderColor = PaletteCenterFocusedBorderColor;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            // GetDCEx with the Window flag gives a device context for the whole window rather than
            // the client area, so the border is drawn over the control's edge.
            IntPtr handle = this.Handle;
            IntPtr region = IntPtr.Zero;
            IntPtr hdc = Common.NativeMethods.GetDCEx(handle, region, Common.NativeMethods.DeviceContextValues.Window | Common.NativeMethods.DeviceContextValues.Cache | Common.NativeMethods.DeviceContextValues.LockWindowUpdate);
            try
            {
                using (Graphics graphics = Graphics.FromHdc(hdc))
                {
                    // Width and height are reduced by one because a one-pixel pen outlines width +
                    // 1 pixels; at the designer size of 231 × 17 the rectangle covers pixels 0–230
                    // and 0–16.
                    Rectangle bounds = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
                    using (Pen pen = new Pen(borderColor, 1))
                    {
                        graphics.DrawRectangle(pen, bounds);
                    }
                }
            }
            finally
            {
                // Runs in finally so the cached device context is returned even when drawing
                // throws.
                Common.NativeMethods.ReleaseDC(handle, hdc);
            }
        }

        private void exitButton_Click(object sender, EventArgs e)
        {
            textBox.Text = string.Empty;
        }

        private void searchButton_Click(object sender, EventArgs e)
        {
            // The style flip happens only from PaletteCenter, so a click during the two-second
            // focused window runs the search but starts no second timer.
            Search();
            if (Style == Melvemex.Shared.General.UserinterfaceLayer.General.SearchControlStyle.PaletteCenter)
            {
                Style = Melvemex.Shared.General.UserinterfaceLayer.General.SearchControlStyle.PaletteCenterFocused;
                searchButton.Refresh();
                // A UI timer restores the normal style after two seconds without blocking the
                // UI thread, so the control keeps repainting and taking input meanwhile.
                System.Windows.Forms.Timer restoreTimer = new System.Windows.Forms.Timer { Interval = 2000 };
                restoreTimer.Tick += (timerSender, timerArgs) =>
                {
                    // Stopping and disposing first makes the tick run once; the IsDisposed check
                    // skips the restore if the control was disposed while the timer was running.
                    restoreTimer.Stop();
                    restoreTimer.Dispose();
                    if (!IsDisposed)
                    {
                        Style = Melvemex.Shared.General.UserinterfaceLayer.General.SearchControlStyle.PaletteCenter;
                        searchButton.Refresh();
                    }
                };
                restoreTimer.Start();
            }
        }

        /// <summary>
        /// Needs a parent, since it reads Parent.Font; the text box uses an italic copy of that
        /// font while the watermark is showing.
        /// </summary>
        private void ApplyCommonStyle()
        {
            this.BackColor = Color.Transparent;
            BorderStyle = BorderStyle.FixedSingle;
            textBox.Font = textBox.IsWatermark ? new Font(this.Parent.Font, FontStyle.Italic) : this.Parent.Font;
            textBox.BorderStyle = BorderStyle.None;
            // Centers the text box vertically in its panel, clamped at 0; with the designer
            // heights 17 and 13 the top becomes 2.
            int top = (textBox.Parent.Height - textBox.Height) / 2;
            textBox.Top = top < 0 ? 0 : top;
            textBox.Left = 2;
            // Leaves a two-pixel margin on each side; a 197-pixel panel gives a 193-pixel text
            // box.
            textBox.Width = textBox.Parent.Width - 2 * textBox.Left;
            UpdateWatermark();
            exitButton.FlatAppearance.BorderSize = searchButton.FlatAppearance.BorderSize = 0;
            exitButton.FlatAppearance.MouseOverBackColor = searchButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
            exitButton.FlatAppearance.MouseDownBackColor = searchButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
            exitButton.Visible = false;
        }

        private void Search()
        {
            // Any provider other than Bimme searches through OnlineHelp, just like MirinorHelp.
            switch (searchProvider)
            {
                case Melvemex.Shared.General.UserinterfaceLayer.General.ESearchProvider.Bimme:
                    SearchBimme(SearchText);
                    break;
                case Melvemex.Shared.General.UserinterfaceLayer.General.ESearchProvider.MirinorHelp:
                    OnlineHelp.Search(SearchText);
                    break;
                default:
                    OnlineHelp.Search(SearchText);
                    break;
            }
        }

        private void SearchBimme(string searchText)
        {
            // The query is URL-escaped before it is put into the resource-based format string, so
            // characters such as spaces or "&" cannot break it; Process.Start then opens the
            // result.
            System.Diagnostics.Process.Start(string.Format(StringResources.EncodedStrings.Get(20322), StringResources.EncodedStrings.Get(173418), Uri.EscapeDataString(searchText ?? string.Empty)));
        }

        private void ApplyPaletteCenterStyle()
        {
            ApplyCommonStyle();

            textBox.ForeColor = Color.White;
        
            // Without a form yet, the text box keeps its current background and only the text
            // turns white.
            Form form = this.FindForm();
            if (form != null)
            {
                textBox.BackColor = form.BackColor;
            }

            // Palette styles use 23-pixel buttons; the base style keeps the designer's 17.
            exitButton.Width = searchButton.Width = 23;
            exitButton.BackgroundImage = Melvemex.Shared.General.UserinterfaceLayer.Resources.ALULImages20x20.Cross_PC;
        }

        private void ApplyBaseStyle()
        {
            ApplyCommonStyle();

            exitButton.Width = searchButton.Width = 17;
            exitButton.BackgroundImage = Melvemex.Shared.General.UserinterfaceLayer.Resources.ALULImages20x20.Cross_SB;
            searchButton.BackgroundImage = Melvemex.Shared.General.UserinterfaceLayer.Resources.ALULImages20x20.Search_SB;
        }

        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Return searches even with empty text, which then sends an empty query.
            if (e.KeyCode == Keys.Return)
            {
                Search();
            }
        }

        private void textBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Delete clears the whole text, not just one character, before the text box handles
            // the key.
            if (e.KeyCode == Keys.Delete)
            {
                textBox.Text = string.Empty;
            }
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            // TextChanged fires after every clear as well, so emptying the text hides the clear
            // button again.
            exitButton.Visible = IsValidSearchText;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // Only designer components are disposed here; base.Dispose disposes the child
                // controls in Controls.
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Docking runs from the last-added control backwards, so the search button docks right
        /// first (214–231), the clear button docks beside it (197–214), and the panel fills the
        /// remaining 0–197.
        /// </summary>
        private void InitializeComponent()
        {
            exitButton = new CustomControls.ImageButton();
            searchButton = new CustomControls.ImageButton();
            textBoxPanel = new System.Windows.Forms.Panel();
            textBox = new WatermarkControls.WatermarkTextBox();
            textBoxPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // exitButton
            // 
            exitButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            exitButton.Dock = System.Windows.Forms.DockStyle.Right;
            exitButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            exitButton.Location = new System.Drawing.Point(197, 0);
            exitButton.Name = StringResources.EncodedStrings.Get(173518);
            exitButton.Size = new System.Drawing.Size(17, 17);
            exitButton.TabIndex = 1;
            exitButton.TabStop = false;
            exitButton.UseVisualStyleBackColor = true;
            exitButton.Click += exitButton_Click;
            // 
            // searchButton
            // 
            searchButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            searchButton.Dock = System.Windows.Forms.DockStyle.Right;
            searchButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            searchButton.Location = new System.Drawing.Point(214, 0);
            searchButton.Name = StringResources.EncodedStrings.Get(173538);
            searchButton.Size = new System.Drawing.Size(17, 17);
            searchButton.TabIndex = 2;
            searchButton.TabStop = false;
            searchButton.UseVisualStyleBackColor = true;
            searchButton.Click += searchButton_Click;
            // 
            // textBoxPanel
            // 
            textBoxPanel.Controls.Add(textBox);
            textBoxPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            textBoxPanel.Location = new System.Drawing.Point(0, 0);
            textBoxPanel.Name = StringResources.EncodedStrings.Get(173560);
            textBoxPanel.Size = new System.Drawing.Size(197, 17);
            textBoxPanel.TabIndex = 3;
            // 
            // textBox
            // 
            textBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            textBox.ForeColor = System.Drawing.SystemColors.WindowText;
            textBox.IsWatermark = true;
            textBox.Location = new System.Drawing.Point(0, -1);
            textBox.Name = StringResources.EncodedStrings.Get(173590);
            textBox.Size = new System.Drawing.Size(197, 13);
            textBox.TabIndex = 4;
            textBox.Watermark = null;
            textBox.WatermarkForeColor = System.Drawing.SystemColors.GrayText;
            textBox.TextChanged += textBox_TextChanged;
            textBox.KeyDown += textBox_KeyDown;
            textBox.PreviewKeyDown += textBox_PreviewKeyDown;
            // 
            // SearchControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(textBoxPanel);
            this.Controls.Add(exitButton);
            this.Controls.Add(searchButton);
            this.Name = StringResources.EncodedStrings.Get(173612);
            this.Size = new System.Drawing.Size(231, 17);
            textBoxPanel.ResumeLayout(false);
            textBoxPanel.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
