/*
 * Form base class that applies a fixed set of window defaults at runtime and handles Escape as a
 * cancel-and-close for any form that is not the application's main window. FormDefaults supplies
 * the values that the constructor assigns, that the Font property falls back to, and that the
 * re-declared properties list as designer defaults. Painting can be suspended with a nesting
 * counter, text rendering can be switched to GDI for a whole control tree, and callers can pick a
 * scale factor by screen DPI.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
    public class MyForm : Form
    {
        /// <summary>
        /// Nesting depth of FreezePainting requests; redraw is suspended while it is above zero.
        /// </summary>
        private int freezePaintingCount;

        public MyForm()
        {
            // Defaults are applied only outside the designer, so designer-placed forms keep the
            // values the designer serializes.
            if (this.Site == null && !this.DesignMode)
            {
                Font = FormDefaults.Font;
                MaximizeBox = FormDefaults.MaximizeBox;
                MinimizeBox = FormDefaults.MinimizeBox;
                ShowIcon = FormDefaults.ShowIcon;
                ShowInTaskbar = FormDefaults.ShowInTaskbar;
                SizeGripStyle = FormDefaults.SizeGripStyle;
                StartPosition = FormDefaults.StartPosition;
                JJDCFJEGMJGDIBNHFBBMMGPAIOMFACGMEFHJ.HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(this);
            }
        }

        public override Font Font
        {
            get
            {
                if (base.Font == null)
                {
                    return FormDefaults.Font;
                }
                return base.Font;
            }
            set
            {
                // A null value or the stock control font both map to FormDefaults.Font, so the
                // form never holds an explicit copy of the system default.
                base.Font = ((value != null && !value.Equals(Control.DefaultFont)) ? value : FormDefaults.Font);
            }
        }

        public override void ResetFont()
        {
            base.ResetFont();
            // Base reset clears the local value; assigning null then routes through the setter
            // above, which stores FormDefaults.Font.
            Font = null;
        }

        public bool ShouldSerializeFont()
        {
            // The designer writes Font only when it differs from the shared default, keeping
            // generated code free of redundant font assignments.
            return !Font.Equals(FormDefaults.Font);
        }

        public bool FreezePainting
        {
            get
            {
                return freezePaintingCount > 0;
            }
            // Calls nest: two true assignments raise the count to 2, and the first false only
            // lowers it to 1; the second false brings it to 0, resumes redraw and repaints the
            // form with its children. A true assignment is not counted while the handle is missing
            // or the form is hidden, and a false assignment at count 0 does nothing.
            set
            {
                if (value && this.IsHandleCreated && this.Visible && freezePaintingCount++ == 0)
                {
                    // Only the first request of a nesting level sends the message that turns
                    // redraw off.
                    GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.NativeMethods.SendMessage(Handle, GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.NativeMethods.WM.SETREDRAW, IntPtr.Zero, IntPtr.Zero);
                }
                if (!value && freezePaintingCount != 0 && --freezePaintingCount == 0)
                {
                    GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.NativeMethods.SendMessage(Handle, GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.NativeMethods.WM.SETREDRAW, (IntPtr)1, IntPtr.Zero);
                    // Repaint everything, children included, since changes made while frozen were
                    // not drawn.
                    Invalidate(true);
                }
            }
        }

        /// <summary>
        /// Re-declared only to give the designer a default that matches FormDefaults, so false is
        /// treated as the unchanged value.
        /// </summary>
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new bool MaximizeBox
        {
            get
            {
                return base.MaximizeBox;
            }
            set
            {
                base.MaximizeBox = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [DefaultValue(false)]
        public new bool MinimizeBox
        {
            get
            {
                return base.MinimizeBox;
            }
            set
            {
                base.MinimizeBox = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [DefaultValue(false)]
        public new bool ShowIcon
        {
            get
            {
                return base.ShowIcon;
            }
            set
            {
                base.ShowIcon = value;
            }
        }

        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new bool ShowInTaskbar
        {
            get
            {
                return base.ShowInTaskbar;
            }
            set
            {
                base.ShowInTaskbar = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [DefaultValue(SizeGripStyle.Hide)]
        public new SizeGripStyle SizeGripStyle
        {
            get
            {
                return base.SizeGripStyle;
            }
            set
            {
                base.SizeGripStyle = value;
            }
        }

        [DefaultValue(FormStartPosition.CenterParent)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new FormStartPosition StartPosition
        {
            get
            {
                return base.StartPosition;
            }
            set
            {
                base.StartPosition = value;
            }
        }

        /// <summary>
        /// Raised before the form reacts to Escape, whether or not the form then closes.
        /// </summary>
        [Browsable(true)]
        [Category("Melvemex")]
        [Description("Fired when 'ESC'-key is pressed. You can add cleanup code to this event like you do in btnCancel.Click")]
        public event EventHandler EscapePressed;

        public bool IsMainForm
        {
            get
            {
                // True only when the handle exists, the process reports this window as its main
                // window, and this form is the first entry in the open-forms list.
                return IsHandleCreated && System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle == Handle && Application.OpenForms.Count > 0 && Application.OpenForms[0] == this;
            }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                // The event argument is null, not EventArgs.Empty, so handlers must not
                // dereference it.
                if (EscapePressed != null)
                {
                    EscapePressed(this, null);
                }
                // The main form is not closed by Escape; the key goes to normal dialog-key
                // handling instead.
                if (IsMainForm)
                {
                    return base.ProcessDialogKey(keyData);
                }
                // Takes the cancel button's own result when one is set, otherwise Cancel, so
                // Escape reports the same outcome as clicking that button.
                DialogResult = ((CancelButton != null) ? CancelButton.DialogResult : DialogResult.Cancel);
                Close();
                // Returning true marks the key as handled so it is not processed further.
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        protected void DisableCompatibleTextRendering()
        {
            DisableCompatibleTextRendering(this);
        }

        /// <summary>
        /// Walks the control tree depth-first, switching this control before its children.
        /// </summary>
        private void DisableCompatibleTextRendering(Control control)
        {
            SetCompatibleTextRendering(control, useCompatible: false);
            foreach (Control item in control.Controls)
            {
                DisableCompatibleTextRendering(item);
            }
        }

        /// <summary>
        /// Only these five control types are changed; any other control is left as it is, but its
        /// children are still visited by the caller.
        /// </summary>
        private void SetCompatibleTextRendering(Control control, bool useCompatible)
        {
            ButtonBase buttonBase = control as ButtonBase;
            if (buttonBase != null)
            {
                buttonBase.UseCompatibleTextRendering = useCompatible;
                return;
            }
            Label label = control as Label;
            if (label != null)
            {
                label.UseCompatibleTextRendering = useCompatible;
                return;
            }
            GroupBox groupBox = control as GroupBox;
            if (groupBox != null)
            {
                groupBox.UseCompatibleTextRendering = useCompatible;
                return;
            }
            CheckedListBox checkedListBox = control as CheckedListBox;
            if (checkedListBox != null)
            {
                checkedListBox.UseCompatibleTextRendering = useCompatible;
                return;
            }
            PropertyGrid propertyGrid = control as PropertyGrid;
            if (propertyGrid != null)
            {
                propertyGrid.UseCompatibleTextRendering = useCompatible;
            }
        }

        /// <summary>
        /// Reads the horizontal DPI of this form's graphics: below 120 returns 1.0, 120 up to 144
        /// returns the first factor, 144 and above the second. For example, 96 gives 1.0, 130 gives
        /// factor120Dpi and 192 gives factor144Dpi.
        /// </summary>
        public double GetDpiScaleFactor(double factor120Dpi, double factor144Dpi)
        {
            double result = 1.0;
            Graphics graphics = this.CreateGraphics();
            if (graphics.DpiX >= 120f && graphics.DpiX < 144f)
            {
                result = factor120Dpi;
            }
            else if (graphics.DpiX >= 144f)
            {
                result = factor144Dpi;
            }
            return result;
        }
    }
    /// <summary>
    /// Single source of the values MyForm applies in its constructor and declares as designer
    /// defaults; the two must stay in step.
    /// </summary>
    public static class FormDefaults
    {
        private static Font font;

        public static Font Font
        {
            get
            {
                if (font == null && font == null)
                {
                    // Caches the stock control font on first read and returns that same instance
                    // afterwards.
                    font = Control.DefaultFont;
                }
                return font;
            }
        }

        public static bool MaximizeBox => false;

        public static bool MinimizeBox => false;

        public static bool ShowIcon => false;

        public static bool ShowInTaskbar => false;

        public static SizeGripStyle SizeGripStyle => SizeGripStyle.Hide;

        public static FormStartPosition StartPosition => FormStartPosition.CenterParent;
    }
}
