/*
 * BreadcrumbBar builds one BreadcrumbItem per Breadcrumb whenever its list is assigned, lines them
 * up left to right with 2-pixel gaps, and re-raises each item's click as its own Breadcrumb_Click.
 * BreadcrumbItem shows its breadcrumb's image and text, and moves the label left and hides the
 * picture when there is no image. It sizes itself to end at the label's right edge. Clicking the
 * label raises an event that carries that breadcrumb.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Melvemex.Shared.General.UserinterfaceLayer {
   public class BreadcrumbBar: Panel {
      /// <summary>
      /// Null means the bar shows no items.
      /// </summary>
      private List<Breadcrumb> _Breadcrumbs;

      public BreadcrumbBar() {
         _Breadcrumbs = null;
      }

      public List<Breadcrumb> Breadcrumbs {
         get {
            return _Breadcrumbs;
         }
         set {
            // Only assignment rebuilds the items, so adding to or removing from the same list
            // changes nothing on screen until the property is set again.
            _Breadcrumbs = value;
            UpdateControls();
         }
      }

      public event BreadcrumbClickEventHandler Breadcrumb_Click;

      private void UpdateControls() {
         this.Controls.Clear();

         if (Breadcrumbs == null) {
            return;
         }

         int PositionX = 0;

         foreach (Breadcrumb breadcrumb in Breadcrumbs) {
            BreadcrumbItem BreadcrumbItem = new BreadcrumbItem(breadcrumb);
            // Forwards the item as sender, so bar subscribers can tell which item was clicked.
            BreadcrumbItem.Breadcrumb_Click += (Object Sender, BreadcrumbClickEventArgs e) => {
               OnBreadcrumb_Click(Sender, e);
            };
            BreadcrumbItem.Location = new Point(BreadcrumbItem.Location.X + PositionX, BreadcrumbItem.Location.Y);
            // The item's width is already set by its constructor. For example, widths 60 and 40
            // place the items at X 0 and 62, and PositionX ends at 104.
            PositionX = BreadcrumbItem.Location.X + BreadcrumbItem.Width + 2;
            this.Controls.Add(BreadcrumbItem);
         }
      }
      protected virtual void OnBreadcrumb_Click(Object Sender, BreadcrumbClickEventArgs e) {
         if (Breadcrumb_Click != null) {
            Breadcrumb_Click(Sender, e);
         }
      }
   }

   public class BreadcrumbClickEventArgs {
      private Breadcrumb _Breadcrumb;

      public BreadcrumbClickEventArgs(Breadcrumb breadcrumb) {
         this.Breadcrumb = breadcrumb;
      }

      public Breadcrumb Breadcrumb {
         get {
            return _Breadcrumb;
         }
         set {
            _Breadcrumb = value;
         }
      }
   }

   public partial class BreadcrumbItem: UserControl {
      private Breadcrumb _Breadcrumb;

      public BreadcrumbItem() {
        InitializeComponent();

        // This must follow InitializeComponent, which creates pctArrowRight.
        this.pctArrowRight.Image = global::Melvemex.Shared.General.UserinterfaceLayer.Resources.ALULImages5x9.Arrow_right;
      }

      /// <summary>
      /// Chaining to this() builds the child controls before the Breadcrumb setter updates them.
      /// </summary>
      public BreadcrumbItem(Breadcrumb breadcrumb) : this() {
         this.Breadcrumb = breadcrumb;
      }

      public Breadcrumb Breadcrumb {
         get {
            return _Breadcrumb;
         }
         set {
            _Breadcrumb = value;
            UpdateControls();
         }
      }

      /// <summary>
      /// Gives the label's text, which is empty when no breadcrumb is set.
      /// </summary>
      public string Text {
         get {
            return lblTitle.Text;
         }
      }

      public Image Image {
         get {
            return pctLogo.Image;
         }
      }

      public event BreadcrumbClickEventHandler Breadcrumb_Click;

      private void UpdateControls() {
         if (Breadcrumb != null) {
            this.pctLogo.Image = this.Breadcrumb.Image;
            this.lblTitle.Text = this.Breadcrumb.Text;
         } else {
            this.pctLogo.Image = null;
            this.lblTitle.Text = string.Empty;
         }

         if (this.pctLogo.Image == null) {
            // With no logo the label sits at 16, where the logo would start. With a logo (16 to
            // 32) it sits at 34, leaving a 2-pixel gap.
            this.lblTitle.Left = 16;
            this.pctLogo.Hide();
         } else {
            this.lblTitle.Left = 34;
            this.pctLogo.Show();
         }

         UpdateWidth();
      }

      private void lblTitle_Click(object sender, EventArgs e) {
         OnBreadcrumb_Click(new BreadcrumbClickEventArgs(Breadcrumb));
      }

      private void lblTitle_SizeChanged(object sender, EventArgs e) {
         // The label auto-sizes, so a text change resizes it and the control's width is
         // recalculated to match.
         UpdateWidth();
      }

      private void UpdateWidth() {
         // For example, a label at 34 that is 55 wide gives a width of 89.
         this.Width = this.lblTitle.Left + this.lblTitle.Width;
      }

      protected virtual void OnBreadcrumb_Click(BreadcrumbClickEventArgs e) {
         if (Breadcrumb_Click != null) {
            // The Breadcrumb in the event args may be null.
            Breadcrumb_Click(this, e);
         }
      }
   }
}
