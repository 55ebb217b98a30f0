using System.Drawing;

namespace Melvemex.Shared.General.UserinterfaceLayer {
   /// <summary>
   /// Supplies the text and image of one breadcrumb.
   /// </summary>
   public interface ICMGRCBreadcrumbProvider {
      string BreadcrumbText { get; }

      Image BreadcrumbImage { get; }
   }
}
