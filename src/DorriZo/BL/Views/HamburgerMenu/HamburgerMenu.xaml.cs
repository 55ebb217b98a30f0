using System.Windows.Controls;

namespace DorriZo.BL.Views.HamburgerMenu
{
    /// <summary>
    /// Interaction logic for HamburgerMenu.xaml
    /// </summary>
    public partial class HamburgerMenu : UserControl
    {
        /// <summary>
        /// Loads the menu layout from its markup. This shell has no other logic.
        /// </summary>
        public HamburgerMenu()
        {
            InitializeComponent();
        }
    }
}
