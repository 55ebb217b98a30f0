/*
 * Hosts a NumericTextBoxMenuItemControl in a menu or context menu strip and exposes its label,
 * values, limits and options by forwarding each property to that control. Handlers are wired when
 * the host subscribes to control events. A check from the control sets Checked, value changes are
 * re-raised as ValueChanged with this item as sender, and Enter hides the owning strip. While
 * Checked is true, OnPaint draws a shared, lazily loaded check image onto the parent strip beside
 * the item.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.MenuStrip | ToolStripItemDesignerAvailability.ContextMenuStrip)]
    public partial class NumericTextBoxMenuItem : ToolStripControlHost
    {
        private NumericTextBoxMenuItemControl NumericTextBoxMenuItemControl
        {
            get
            {
                // The cast gives null if the hosted control is of any other type.
                return Control as NumericTextBoxMenuItemControl;
            }
        }

        /// <summary>
        /// ToolStripControlHost stores the new control and calls OnSubscribeControlEvents for it,
        /// which wires the handlers below.
        /// </summary>
        public NumericTextBoxMenuItem()
            : base(new NumericTextBoxMenuItemControl())
        {
        }

        /// <summary>
        /// Both caches are static, so all instances share one image and one image list, created on
        /// first use.
        /// </summary>
        private static System.Drawing.Image checkedImage;
        private static System.Windows.Forms.ImageList imageListWithCheckedImage;
        private static Image CheckedImage
        {
            get
            {
                if (checkedImage == null)
                {
                    // Loads an embedded bitmap resource from the assembly that defines
                    // ToolStripMenuItem; the resource name is supplied by the CALVARA call.
                    var image = new System.Drawing.Bitmap(
                       typeof(ToolStripMenuItem),
                    CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(168458));
                    if (image != null)
                    {
                        // The colour found at pixel (1, 1) becomes transparent, so the image
                        // background does not cover the strip.
                        image.MakeTransparent(image.GetPixel(1, 1));
                        checkedImage = image;
                    }
                }
                return checkedImage;
            }
        }

        public static ImageList ImgListWithCheckedImage
        {
            get
            {
                if (imageListWithCheckedImage == null)
                {
                    // Built once from CheckedImage, so the list holds that single image at index
                    // 0.
                    imageListWithCheckedImage = new ImageList();
                    imageListWithCheckedImage.Images.Add(CheckedImage);
                }
                return imageListWithCheckedImage;
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            if (Checked)
            {
                // Parent is the strip that holds the item; while there is none, nothing extra is
                // drawn.
                var toolStrip = Parent;
                if (toolStrip != null)
                {
                    // Draw to the screen by accessing the Graphics object of the ToolStrip.
                    using (var graphics = toolStrip.CreateGraphics())
                    {
                        // Get the Y location of this control.
                        var num = 0;
                        // Summing the heights of the items before this one assumes they are
                        // stacked top to bottom with no gaps; item margins and the strip's padding
                        // are not counted.
                        foreach (ToolStripItem toolStripItem in toolStrip.Items)
                        {
                            if (toolStripItem.Equals(this))
                                break;
                            num += toolStripItem.Height;
                        }
                        // Half the item's height gives its vertical centre, and the image goes 4
                        // pixels above that at x = 4. Example: items above of heights 22 and 24
                        // and an own height of 20 give 46 + 10 = 56, so the image is drawn at (4,
                        // 52).
                        num += Height / 2;

                        var point = new System.Drawing.Point(4, num - 4);
                        var rectangle = new System.Drawing.Rectangle(point, CheckedImage.Size);
                        graphics.DrawImage(CheckedImage, rectangle);
                    }
                }
            }
            // The check image is drawn on the strip's surface before the hosted control paints.
            base.OnPaint(pe);
        }

        private bool isChecked;
        public bool Checked
        {
            get
            {
                return isChecked;
            }
            set
            {
                // CheckedChanged is raised on every set, even when the value is unchanged, and no
                // repaint is requested here.
                isChecked = value;
                OnCheckedChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Occurs when the Checked property is changed.
        /// </summary>
        public event EventHandler CheckedChanged;

        protected virtual void OnCheckedChanged(EventArgs e)
        {
            var checkedChanged = CheckedChanged;
            if (checkedChanged != null)
                checkedChanged(this, e);
        }

        public string Label
        {
            get
            {
                return this.NumericTextBoxMenuItemControl.Label;
            }
            set
            {
                this.NumericTextBoxMenuItemControl.Label = value;
            }
        }

        public int IntegerValue
        {
            get
            {
                return this.NumericTextBoxMenuItemControl.IntegerValue;
            }
            set
            {
                this.NumericTextBoxMenuItemControl.IntegerValue = value;
            }
        }

        public double DoubleValue
        {
            get
            {
                return this.NumericTextBoxMenuItemControl.DoubleValue;
            }
            set
            {
                this.NumericTextBoxMenuItemControl.DoubleValue = value;
            }
        }

        public double MinimumValue
        {
            get
            {
                return this.NumericTextBoxMenuItemControl.MinimumValue;
            }
            set
            {
                this.NumericTextBoxMenuItemControl.MinimumValue = value;
            }
        }

        public double MaximumValue
        {
            get
            {
                return this.NumericTextBoxMenuItemControl.MaximumValue;
            }
            set
            {
                this.NumericTextBoxMenuItemControl.MaximumValue = value;
            }
        }

        public bool AllowEmptyValue
        {
            get
            {
                return this.NumericTextBoxMenuItemControl.AllowEmptyValue;
            }
            set
            {
                this.NumericTextBoxMenuItemControl.AllowEmptyValue = value;
            }
        }

        public bool AllowNegative
        {
            get
            {
                return this.NumericTextBoxMenuItemControl.AllowNegative;
            }
            set
            {
                this.NumericTextBoxMenuItemControl.AllowNegative = value;
            }
        }

        protected override void OnSubscribeControlEvents(Control control)
        {
            base.OnSubscribeControlEvents(control);
            this.NumericTextBoxMenuItemControl.AddCheckedHandler(
               new EventHandler(HandleControlChecked));
            this.NumericTextBoxMenuItemControl.AddValueChangedHandler(
               new EventHandler(HandleControlValueChanged));
            this.NumericTextBoxMenuItemControl.AddKeyPressHandler(
               new KeyPressEventHandler(HandleControlKeyPress));
        }

        protected override void OnUnsubscribeControlEvents(Control control)
        {
            base.OnUnsubscribeControlEvents(control);
            // Removal works with new delegate instances because delegates compare equal when they
            // refer to the same method on the same object.
            this.NumericTextBoxMenuItemControl.RemoveCheckedHandler(
               new EventHandler(HandleControlChecked));
            this.NumericTextBoxMenuItemControl.RemoveValueChangedHandler(
               new EventHandler(HandleControlValueChanged));
            this.NumericTextBoxMenuItemControl.RemoveKeyPressHandler(
               new KeyPressEventHandler(HandleControlKeyPress));
        }

        private void HandleControlChecked(object a, EventArgs b)
        {
            // The control can only set Checked to true; clearing it goes through the property.
            this.Checked = true;
        }

        /// <summary>
        /// Occurs when the value is changed.
        /// </summary>
        public event EventHandler ValueChanged;

        private void HandleControlValueChanged(object a, EventArgs b)
        {
            var valueChanged = ValueChanged;
            if (valueChanged != null)
                valueChanged(this, b);
        }

        private void HandleControlKeyPress(object a, KeyPressEventArgs b)
        {
            // Enter closes the strip holding the item, such as its dropdown menu, once a value has
            // been typed.
            if (b.KeyChar == '\r')
                GetCurrentParent().Hide();
        }
    }
}
