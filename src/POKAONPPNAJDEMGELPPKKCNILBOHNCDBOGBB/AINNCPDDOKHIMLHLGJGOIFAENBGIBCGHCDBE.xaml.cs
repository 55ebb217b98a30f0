namespace POKAONPPNAJDEMGELPPKKCNILBOHNCDBOGBB
{
    public partial class AINNCPDDOKHIMLHLGJGOIFAENBGIBCGHCDBE : DialogWindow
    {
        public AINNCPDDOKHIMLHLGJGOIFAENBGIBCGHCDBE()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the view model's LoadedCommand once the window has loaded (first-run settings and the
        /// news date).
        /// </summary>
        private void OnLoaded(object sender, System.Windows.RoutedEventArgs e)
        {
            ((Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels.MainViewModel)DataContext).LoadedCommand.Execute(null);
        }
    }
}
