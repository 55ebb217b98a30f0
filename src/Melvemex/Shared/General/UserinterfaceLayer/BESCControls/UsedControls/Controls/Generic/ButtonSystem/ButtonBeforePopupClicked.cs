namespace Melvemex.Shared.General.UserinterfaceLayer.BESCControls.UsedControls.Controls.Generic.ButtonSystem
{
    /// <summary>
    /// Raised by a drop-down button before its menu opens; the listener sets where it opens.
    /// </summary>
    public delegate void ButtonBeforePopupClicked(object sender, DorriZo.Controls.BeforePopupEventArgs e);
}
