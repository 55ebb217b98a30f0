/*
 * Code-behind for the licence window, whose layout comes from XAML.
 */
using System.Windows;

namespace Melvemex.SwitchRangeConfigurator.Client.DorriZo.UL.Views
{
    public partial class LicenceWindowView : Window
    {
        /// <summary>
        /// Non generated constructor of LicenceWindowView.
        /// </summary>
        public LicenceWindowView()
        {
            // This runs before InitializeComponent, so the runtime is set up before the XAML
            // loads.
            RuntimeSupport.RuntimeInitializer.Initialize();
            InitializeComponent();
        }
    }
}
