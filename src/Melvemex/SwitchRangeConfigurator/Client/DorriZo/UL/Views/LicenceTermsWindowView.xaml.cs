/*
 * Code-behind for the licence terms window, whose layout comes from XAML.
 */
using System.Windows;

namespace Melvemex.SwitchRangeConfigurator.Client.DorriZo.UL.Views
{
    public partial class LicenceTermsWindowView : Window
    {
        /// <summary>
        /// Non generated constructor of LicenceTermsWindow.
        /// </summary>
        public LicenceTermsWindowView()
        {
            // This runs before InitializeComponent, so the runtime is set up before the XAML
            // loads.
            RuntimeSupport.RuntimeInitializer.Initialize();
            InitializeComponent();
        }
    }
}
