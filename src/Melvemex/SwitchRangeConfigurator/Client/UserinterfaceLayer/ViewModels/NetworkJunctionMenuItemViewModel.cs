/*
 * Menu entry that carries the id of the junction box it stands for.
 */
namespace Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels
{
    public class NetworkJunctionMenuItemViewModel : SubmenuViewModel
    {
        public int JunctionBoxId { get; set; }
    }
}
