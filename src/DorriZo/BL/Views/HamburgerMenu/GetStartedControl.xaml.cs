using System.Windows.Controls;

namespace DorriZo.BL.Views.HamburgerMenu
{
    /// <summary>
    /// Interaction logic for GetStartedControl.xaml
    /// </summary>
    public partial class GetStartedControl : UserControl
    {
        /// <summary>
        /// Loads the hint layout from its markup. This shell has no other logic.
        /// </summary>
        public GetStartedControl()
        {
            InitializeComponent();
        }
    }
}
