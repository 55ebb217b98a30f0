/*
 * Registered service contract that supplies the main and settings view models and offers a Reset
 * operation.
 */
namespace ViewModelServices
{
	public interface IViewModelProvider : 
		HGMMGAHGIKLBKKNHBFLADBBLAEKKMGENOIFA.
		IRegisteredService
	{
		void Reset();

		/// <summary>
		/// Takes the caller's current main view model as input and returns a main view model.
		/// </summary>
		Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.
		    ViewModels.MainViewModel GetMainViewModel(
			Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.
			ViewModels.MainViewModel currentViewModel);

		/// <summary>
		/// The flag marks whether the settings view model is requested for the initial setup.
		/// </summary>
		Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.
			ViewModels.SettingsViewModel GetSettingsViewModel(
				bool initial);
	}
}
