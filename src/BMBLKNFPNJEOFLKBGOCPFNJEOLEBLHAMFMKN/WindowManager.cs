/*
 * Opens the about, settings and main windows as modal dialogs owned by the window whose handle is
 * passed in at construction. Each Show method gets a view model, either building a new one or
 * taking the caller's, and sets it as the DataContext of a new window. It then attaches the window
 * to the owner and keeps it in OwnedWindows while ShowDialog runs, closing and removing it in a
 * finally block. The settings and main dialogs return their view model after the dialog ends, so
 * callers read results from it rather than from a dialog result.
 */
using System;

namespace BMBLKNFPNJEOFLKBGOCPFNJEOLEBLHAMFMKN {
    public sealed class WindowManager : HGMMGAHGIKLBKKNHBFLADBBLAEKKMGENOIFA.OwnerWindow, IWindowManager, HGMMGAHGIKLBKKNHBFLADBBLAEKKMGENOIFA.IRegisteredService {
    
        public WindowManager(IntPtr handle) : base(handle) {

            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();

         // Reading ResourceHelper.ApplicationIcon resolves the settings manager and application
         // info from the service locator. Both must be registered before a WindowManager is built,
         // and the icon follows the localization current at that moment.
         ApplicationIcon = HHEPDGIMNLCCACBPKBBJFBMJBBDHNIMLBEIM.ResourceHelper.ApplicationIcon;
        }

        // Show as modal dialogue. 
        public void ShowAboutDialog() {

            // Instantiate client ViewModel
            Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels.AboutViewModel viewModel = new Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels.AboutViewModel();

        //Show client window with injected ViewModel
            POKAONPPNAJDEMGELPPKKCNILBOHNCDBOGBB.LMCEGFOKKFALJPCCKFHBJFLOOHLPJOAGCDLO window = new POKAONPPNAJDEMGELPPKKCNILBOHNCDBOGBB.LMCEGFOKKFALJPCCKFHBJFLOOHLPJOAGCDLO()
            {
                // Inject ViewModel
                DataContext = viewModel
            };


            // Attaching happens before the try, so if AttachToOwner throws, OwnedWindows has not
            // been changed and there is nothing to undo.
            AttachToOwner(window);
            try {
                OwnedWindows.Add(window);
                // show as modal dialog
                window.ShowDialog();
            } finally {
                // Close and Remove sit in finally, so even when ShowDialog throws, the window is
                // shut and does not stay listed in OwnedWindows.
                window.Close();
                OwnedWindows.Remove(window);
            }
        }

        // Show as modal dialogue. 
        public Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels.SettingsViewModel ShowSettingsDialog(bool IS2saved) {

            // Instantiate client ViewModel for settings
            Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels.SettingsViewModel viewModel = new Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels.SettingsViewModel(IS2saved);

            //Show client window with injected ViewModel
            POKAONPPNAJDEMGELPPKKCNILBOHNCDBOGBB.MGDIFKJIPKGMJGPPJGCLBCNHGDANEGENBLFD window = new POKAONPPNAJDEMGELPPKKCNILBOHNCDBOGBB.MGDIFKJIPKGMJGPPJGCLBCNHGDANEGENBLFD()
            {
                // Inject ViewModel
                DataContext = viewModel
            };

            // Same attach, track and untrack sequence as the about dialog; only the view model
            // outlives the window.
            AttachToOwner(window);
            try {
                OwnedWindows.Add(window);
                // show as modal dialog
                window.ShowDialog();
            } finally {
                window.Close();
                OwnedWindows.Remove(window);
            }

            //  Return the ViewModel and hence the parameters selected by the user
            return viewModel;
        }

        /// <summary>
        /// Unlike the other dialogs, this one uses the caller's view model instead of creating one,
        /// so the caller can prepare its state before the window opens.
        /// </summary>
        public Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels.MainViewModel ShowMainDialog(
            Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels.MainViewModel mainViewModel)
        {
        // A null model is rejected before any window is built, so no window is created or tracked.
        if (mainViewModel == null)
            {
            throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(6842));
            }

        //Show client window with injected ViewModel
        POKAONPPNAJDEMGELPPKKCNILBOHNCDBOGBB.AINNCPDDOKHIMLHLGJGOIFAENBGIBCGHCDBE window = new POKAONPPNAJDEMGELPPKKCNILBOHNCDBOGBB.AINNCPDDOKHIMLHLGJGOIFAENBGIBCGHCDBE()
        {
        // Inject ViewModel
        DataContext = mainViewModel
        };

        AttachToOwner(window);
        try {
        OwnedWindows.Add(window);
        // show as modal dialog
        window.ShowDialog();
        } finally {
        window.Close();
        OwnedWindows.Remove(window);
        }

        // The same instance passed in is returned, carrying any state the window changed on it.
        return mainViewModel;
        }
    }
}
