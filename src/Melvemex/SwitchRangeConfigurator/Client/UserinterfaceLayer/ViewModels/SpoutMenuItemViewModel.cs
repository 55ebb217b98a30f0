/*
 * Menu entry carrying a spout id, matched against SpoutViewModel.CurrentSpout for selection.
 */
namespace Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels
{
    public class SpoutMenuItemViewModel : SubmenuViewModel
    {
        public int SpoutId { get; set; }
    }
}
