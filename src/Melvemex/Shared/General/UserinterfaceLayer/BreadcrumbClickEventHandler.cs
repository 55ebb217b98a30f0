namespace Melvemex.Shared.General.UserinterfaceLayer {
   public delegate void BreadcrumbClickEventHandler(object sender, BreadcrumbClickEventArgs e);
}
