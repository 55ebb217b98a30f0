/*
 * Code-behind for the luminaire installation settings window; it runs the shared initializer and
 * then loads its XAML.
 */
using System.Windows;
using Melvemex.SwitchRangeConfigurator.Client.DorriZo.UL.ViewModels;

namespace Melvemex.SwitchRangeConfigurator.Client.DorriZo.UL.Views
{
    public partial class LuminaireInstallationSettingsWindowView : Window
    {
        /// <summary>
        /// Non generated constructor of LuminaireInstallationSettingsWindow.
        /// </summary>
        public LuminaireInstallationSettingsWindowView()
        {
            // This must come before InitializeComponent, so the runtime is ready when the XAML is
            // loaded.
            RuntimeSupport.RuntimeInitializer.Initialize();
            InitializeComponent();
        }
    }
}
