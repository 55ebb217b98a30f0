/*
 * Wraps an ICMGRCBreadcrumbProvider and reads its breadcrumb text and image on every access. The
 * values therefore follow whatever provider is currently assigned through BreadcrumbProvider.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Melvemex.Shared.General.UserinterfaceLayer {
   public class Breadcrumb {
      private ICMGRCBreadcrumbProvider breadcrumbProvider;

      public Breadcrumb(ICMGRCBreadcrumbProvider breadcrumbProvider) {
         this.BreadcrumbProvider = breadcrumbProvider;
      }

      public ICMGRCBreadcrumbProvider BreadcrumbProvider {
         get {
            return this.breadcrumbProvider;
         }
         set {
            this.breadcrumbProvider = value;
         }
      }

      /// <summary>
      /// Throws NullReferenceException when the provider is null.
      /// </summary>
      public string Text {
         get {
            return BreadcrumbProvider.BreadcrumbText;
         }
      }

      public Image Image {
         get {
            return BreadcrumbProvider.BreadcrumbImage;
         }
      }
   }
}
