/*
 * Collects written text in the StringWriter buffer and prints it when flushed. The first Flush
 * shows a print dialog and keeps the chosen PrintDocument for later flushes. If the user cancels,
 * nothing prints and the buffer is kept for the next attempt. During Print, OnBeginPrint snapshots
 * the buffer into lines and OnPrintPage draws them page by page, carrying its position in
 * currentLine between pages. Exceptions in these steps go to ErrorReporter.Handle instead of
 * reaching the writer's caller.
 */
namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK {
    using System;
    using System.IO;
    using System.Drawing.Printing;
    using System.Drawing;
    using System.Windows.Forms;
    
    public class TextWriterTraceOutput : StringWriter {
        private PrintDocument printDocument;
        private string[] lines;
        private int currentLine;
        private Font font;
        private Color textColor;

        public TextWriterTraceOutput() : base() {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            font = new Font(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(178516), (float)10);
            textColor = Color.Black;
        }

        /// <summary>
        /// Flushes only when text is buffered, so closing an empty writer opens no print dialog.
        /// </summary>
        public override void Close() {
            if (this.GetStringBuilder().Length > 0) {
                this.Flush();
            }
            base.Close();
        }
        public override void Flush() {
            try {
                if (this.printDocument == null) {
                    using (System.Windows.Forms.PrintDialog dialog = new System.Windows.Forms.PrintDialog()) {
                        dialog.Document = new PrintDocument();
                        if (dialog.ShowDialog() == DialogResult.OK) {
                            this.printDocument = dialog.Document;
                            this.printDocument.BeginPrint += new PrintEventHandler(this.OnBeginPrint);
                            this.printDocument.PrintPage += new PrintPageEventHandler(this.OnPrintPage);
                        }
                    }
                }
                // The buffer is cleared only after Print returns, because OnBeginPrint reads it
                // during printing. Clearing it means each flush prints only the text written since
                // the last successful one.
                if (printDocument != null) {
                    printDocument.Print();
                    this.GetStringBuilder().Length = 0;
                }
                base.Flush();
            } catch (System.Exception ex) {
                ErrorReporter.Handle(ex);
            }
        }
        /// <summary>
        /// Splits on '\n' and trims a trailing '\r' from each piece, so "\r\n" and "\n" endings
        /// give the same lines. Text that ends in a newline yields a final empty line.
        /// </summary>
        private void OnBeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            try {
                Char[] lineSeparators = new Char[] { '\n' };
                this.lines = this.ToString().Split(lineSeparators);
                int index = 0;
                Char[] trimChars = new Char[] { '\r' };
                foreach (string line in lines) {
                    this.lines[index++] = line.TrimEnd(trimChars);
                }
            } catch (System.Exception ex) {
                ErrorReporter.Handle(ex);
            }
        }
        /// <summary>
        /// Draws from the top-left margin, stepping down by the height of a fixed sample string
        /// measured in the current font. When top reaches the bottom margin, it requests another
        /// page and returns, leaving currentLine at the next undrawn line. For example, margins
        /// from 100 to 1000 with 18-pixel lines give 50 lines per page. After the last line,
        /// currentLine resets to 0 so the next print starts from the beginning.
        /// </summary>
        private void OnPrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e) {
            try {
                int left = e.MarginBounds.Left;
                int top = e.MarginBounds.Top;
                System.Drawing.SizeF lineSize = e.Graphics.MeasureString(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(8256), font);
                using (Brush brush = new SolidBrush(textColor)) {
                    int lineHeight = (int)lineSize.Height;
                    while (currentLine < lines.Length) {
                        e.Graphics.DrawString(lines[currentLine++], font, brush, (float)left, (float)top);
                        top += lineHeight;
                        if (top >= e.MarginBounds.Bottom) {
                            e.HasMorePages = true;
                            return;
                        }
                    }
                }
                currentLine = 0;
                e.HasMorePages = false;
            } catch (System.Exception ex) {
                ErrorReporter.Handle(ex);
            }
        }
        /// <summary>
        /// Used by OnPrintPage for both measuring and drawing. The constructor sets a size-10
        /// default.
        /// </summary>
        public Font Font {
            get {
                return this.font;
            }
            set {
                this.font = value;
            }
        }
        /// <summary>
        /// Color of the brush created for each printed page. It defaults to black.
        /// </summary>
        public Color TextColor {
            get {
                return this.textColor;
            }
            set {
                this.textColor = value;
            }
        }
    }
}
