/*
 * Two XAML-backed user controls whose constructors call RuntimeGuard.Instance.Verify before
 * InitializeComponent builds their markup-defined content, so the check runs before any child
 * element exists.
 */
using System.Windows;
using System.Windows.Controls;

namespace RevitAddIn.Views
{
    public partial class MainPanelControl : System.Windows.Controls.UserControl
    {
        public MainPanelControl()
        {
            RuntimeGuard.Instance.Verify();
            InitializeComponent();
        }
    }

    public partial class DetailPanelControl : System.Windows.Controls.UserControl
    {
        public DetailPanelControl()
        {
            RuntimeGuard.Instance.Verify();
            InitializeComponent();
        }
    }
}
