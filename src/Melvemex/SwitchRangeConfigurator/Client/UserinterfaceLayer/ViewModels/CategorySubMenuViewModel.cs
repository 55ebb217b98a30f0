namespace Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels
{
    /// <summary>
    /// A menu item that opens a category of further items.
    /// </summary>
    public class CategorySubMenuViewModel : SubmenuViewModel
    {
    }
}
