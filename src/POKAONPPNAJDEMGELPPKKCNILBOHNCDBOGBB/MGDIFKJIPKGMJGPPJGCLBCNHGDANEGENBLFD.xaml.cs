using System.Windows;
using Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels;

namespace POKAONPPNAJDEMGELPPKKCNILBOHNCDBOGBB
{
    public partial class MGDIFKJIPKGMJGPPJGCLBCNHGDANEGENBLFD : DialogWindow
    {
        public MGDIFKJIPKGMJGPPJGCLBCNHGDANEGENBLFD()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A password box does not bind, so its secure password goes to the view model's command.
        /// </summary>
        private void OnPasswordChanged(object sender, RoutedEventArgs e)
        {
            ((SettingsViewModel)DataContext).ProxyPasswordChangedCommand.Execute(ProxyPasswordBox.SecurePassword);
        }
    }
}
