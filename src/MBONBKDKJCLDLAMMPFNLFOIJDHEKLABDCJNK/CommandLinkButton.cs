/*
 * Turns a WinForms Button into a native Windows command link. The style bit is added in
 * CreateParams when the handle is created, and the Note text shown under the caption is written
 * and read with button messages sent to that handle.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
    [ToolboxItem(true)]
    [DesignerCategory("Code")]
    public class CommandLinkButton : Button
    {
        /// <summary>
        /// The overloads differ only in how wParam and lParam are marshalled; this one passes
        /// wParam by reference and lParam as a writable Unicode buffer for the control to fill.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Unicode)]
        private static extern int SendMessage(
         HandleRef p0,
         uint p1,
         ref int p2,
         StringBuilder p3);

        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Unicode)]
        private static extern int SendMessage(
         HandleRef p0,
         uint p1,
         nint p2,
         string p3);

        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Unicode)]
        private static extern int SendMessage(
         HandleRef p0,
         uint p1,
         nint p2,
         bool p3);

        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Unicode)]
        private static extern int SendMessage(
         HandleRef p0,
         uint p1,
         nint p2,
         nint p3);

        public CommandLinkButton()
            : base()
        {
            // System flat style leaves drawing to the native button, which the command-link style
            // relies on to appear.
            this.FlatStyle = FlatStyle.System;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // Style is read only when the window handle is created, so the extra bit affects
                // handles created from then on.
                var createParams = base.CreateParams;
                // BS_COMMANDLINK.
                createParams.Style = createParams.Style | 14;
                return createParams;
            }
        }

        public string Note
        {
            get
            {
                return GetNote();
            }
            set
            {
                SetNote(value);
            }
        }

        /// <summary>
        /// Reading Handle creates the window handle if it does not exist yet, so a note set early
        /// still reaches the native control.
        /// </summary>
        private void SetNote(string p0)
        {
            // BCM_SETNOTE.
            SendMessage(
               new HandleRef(this, this.Handle), 5641U, System.IntPtr.Zero, p0);
        }

        private string GetNote()
        {
            // BCM_GETNOTELENGTH.
            var num = SendMessage(
               new HandleRef(this, this.Handle), 5643U, System.IntPtr.Zero, System.IntPtr.Zero) + 1;
            var stringBuilder = new StringBuilder(num);

            // BCM_GETNOTE.
            SendMessage(
               new HandleRef(this, this.Handle), 5642U, ref num, stringBuilder);

            return stringBuilder.ToString();
        }
    }
}
