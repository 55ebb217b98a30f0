using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Managers;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;
using PlacementServices;
using SettingsServices;
using SwitchRangeContexts;

namespace SwitchRangeCommands
{
    /// <summary>
    /// Base of the commands that change a placed switch range: the context's view checks and
    /// settings, the selection the pick starts from, and the services the edit resolves.
    /// </summary>
    public abstract class SwitchRangeCommandBase : BaseContext
    {
        protected SwitchRangeCommandBase(UIDocument uiDocument) : base(uiDocument)
        {
        }

        protected UIDocument UiDocument => UIDocument;

        /// <summary>
        /// More than one selected element gives no single switch range, so the selection is
        /// cleared and the user picks one.
        /// </summary>
        protected void PrepareSelection()
        {
            if (UiDocument.Selection.GetElementIds().Count > 1)
            {
                UiDocument.Selection.SetElementIds(new List<ElementId>());
            }
        }

        /// <summary>
        /// A switch range is changed in a project, only with the current version, and by a
        /// signed-in user.
        /// </summary>
        protected bool CanExecuteCommand()
        {
            return !Document.IsFamilyDocument && IsApplicationUpToDate() && InitializeSession();
        }

        /// <summary>
        /// The settings and dialogs as for the configurator, and the services the change of a
        /// switch range resolves.
        /// </summary>
        protected void InitializeEnvironment()
        {
            InitializeSettings();
            InitializeConfiguration();
            string key = StringTable.Get(2206);
            var sharedParameterService = new SharedParameterService();
            ServiceLocation.ServiceLocator.Instance.Register(key, typeof(AppCore.IMainWindowService), new ClientServices.DialogService());
            ServiceLocation.ServiceLocator.Instance.Register(key, typeof(FamilyService), new FamilyService());
            ServiceLocation.ServiceLocator.Instance.Register(key, typeof(SharedParameterService), sharedParameterService);
            ServiceLocation.ServiceLocator.Instance.Register(key, typeof(ElectroService), new ElectroService(sharedParameterService));
        }

        protected void StoreCoverTypeDescription(SwitchRangeGroupProperties properties, string coverTypeDescription)
        {
            SetCoverTypeDescription(properties, coverTypeDescription);
        }
    }
}
