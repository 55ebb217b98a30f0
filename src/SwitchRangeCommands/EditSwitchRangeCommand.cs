/*
 * Runs the edit workflow for an existing switch range in the active Revit document. Execute
 * rejects schedule views, lets the user pick a family instance and passes it to EditSwitchRange.
 * That method switches the thread to the application culture, reads the picked group and its
 * properties, checks out the group's elements in workshared documents and shows the configurator
 * dialog. When the dialog returns changed, error-free properties, they are applied to the picked
 * group alone or, after a yes/no prompt, to similar groups as well. The ownership message handler
 * is attached only while EditSwitchRange runs, and the cultures are restored in its finally block.
 */
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Pipes;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using System.Windows;
using MessageBoxes;
using System.Collections;

namespace SwitchRangeCommands
{
   using Ownership;
   using Autodesk.Revit.DB;
   using Melvemex.DataAnalytics.Transmitter.Models;
   using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Enums;
   using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;
   using Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels;
   using Autodesk.Revit.UI.Selection;
   using Autodesk.Revit.UI;
   using Analytics;
   using AppCore;
   using Common;
   using Cultures;
   using ElementRelations;
   using FamilyHelpers;
   using Services;
   using StringTables;
   using SwitchRangeModels;
   using SwitchRangeServices;
   using Texts;
   using ILanguageManager = Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Managers.ISettingsManager;

   public class EditSwitchRangeCommand: SwitchRangeCommandBase
   {
      /// <summary>
      /// Resolved once in the constructor and used only by OnOwnershipMessage; the other message
      /// boxes in this class resolve the service again at each call.
      /// </summary>
      private readonly IMessageBoxService messageBoxService;

      /// <summary>
      /// Created per command instance; its MessageRequested event is wired to OnOwnershipMessage
      /// only for the duration of EditSwitchRange, so checkouts made outside that scope show no
      /// messages through this class.
      /// </summary>
      private readonly IOwnershipService ownershipService;
      
      public EditSwitchRangeCommand(UIDocument uiDocument) : base(uiDocument)
      {
         messageBoxService =
         ServiceLocator.Instance.Resolve
            <IMessageBoxService>(StringTable.Get(2206));
         ownershipService = new OwnershipService();
      }
      
      /// <summary>
      /// Schedule views end with Failed after a message. A successful pick returns
      /// EditSwitchRange's result. A pick the user cancels returns Cancelled silently. A pick that
      /// yields nothing without being cancelled shows a message and also returns Cancelled, the
      /// initial value of aResult.
      /// </summary>
      public Result Execute()
      {
         Result aResult = Result.Cancelled;
         if(UiDocument.ActiveView is ViewSchedule)
         {
            ServiceLocator.Instance.Resolve
               <IMessageBoxService>(StringTable.Get(2206)).Show(
               LocalizedText.Format(1397883049, ServiceLocator.Instance.Resolve
               <IApplicationInfo>(StringTable.Get(2206)).AppGenericName),
               LocalizedText.Format(1095761929),
               MessageBoxButton.OK);
            
            return Result.Failed;
         }
         
         // Called before the pick, so whatever selection preparation the base class does is in
         // place when the user starts picking.
         PrepareSelection();
         // The same filter instance goes into the document builder, while the pick helper receives
         // its own resolved family filter and matcher.
         ISelectionFilter aCategoryFilter = new SwitchRangeSelectionFilter(
            ServiceLocator.Instance.Resolve
               <IFamilyFilter>(StringTable.Get(2206)),
            ServiceLocator.Instance.Resolve
               <IFilterMatcher>(StringTable.Get(2206)));
         SwitchRangeDocumentBuilder aSwitchRangeDocumentBuilder = new SwitchRangeDocumentBuilder(UiDocument, aCategoryFilter);
         SwitchRangePickHelper aSwitchRangePickHelper = new SwitchRangePickHelper(
            UiDocument.Document,
            aSwitchRangeDocumentBuilder,
            ServiceLocator.Instance.Resolve<IFamilyFilter>(StringTable.Get(2206)),
            ServiceLocator.Instance.Resolve<IPropertiesProvider>(StringTable.Get(2206)),
            ServiceLocator.Instance.Resolve<IFilterMatcher>(StringTable.Get(2206)));
         FamilyInstance aFamilyInstance = aSwitchRangePickHelper.PickFamilyInstance();
         if(aFamilyInstance != null)
         {
            aResult = EditSwitchRange(aFamilyInstance);
         }
         else if(!aSwitchRangePickHelper.OperationCanceled)
         {
            IStringResolver aStringResolver =
               ServiceLocator.Instance.Resolve<IStringResolver>(StringTable.Get(2206));
            ILanguageManager aLanguageManager = ServiceLocator.Instance.Resolve<ILanguageManager>(StringTable.Get(2206));
            ServiceLocator.Instance.Resolve<IMessageBoxService>(StringTable.Get(2206)).Show(
               aStringResolver.Get(1397883045, aLanguageManager.Language),
               aStringResolver.Get(1095761929, aLanguageManager.Language),
               MessageBoxButton.OK);
         }
         return aResult;
      }

      /// <summary>
      /// Returns true only when the finalizer reports HostLostDuringSetMountingHeight, after
      /// showing a message that contains the requested height rounded to an integer, so
      /// Convert.ToInt32(1150.6) shows 1151. ApplyToSimilarGroups uses the return value to stop
      /// early.
      /// </summary>
      private static bool ShowHostLostMessage(FinalizerResult finalizerResult, double? mountingHeight)
      {
         bool aReturn = false;
         if(finalizerResult == FinalizerResult.HostLostDuringSetMountingHeight)
         {
            ServiceLocator.Instance.Resolve<IMessageBoxService>(StringTable.Get(2206)).Show(
               LocalizedText.Format(1397882913, Convert.ToInt32(mountingHeight)),
               ServiceLocator.Instance.Resolve
                  <IStringResolver>(StringTable.Get(2206)).Get(1095761929,
                  ServiceLocator.Instance.Resolve<ILanguageManager>(StringTable.Get(2206)).Language),
               MessageBoxButton.OK);
            aReturn = true;
         }
         
         return aReturn;
      }

      /// <summary>
      /// Used when the dialog was confirmed with no change or was not confirmed, so the picked
      /// elements do not stay highlighted.
      /// </summary>
      private void ClearSelection()
      {
         // Clear the selection and refresh the active view.
         UiDocument.Selection.SetElementIds(new List<ElementId>());
         UiDocument.RefreshActiveView();
      }
      
      /// <summary>
      /// Exceptions get both property sets attached to their Data before being rethrown. The
      /// finally block always detaches the ownership handler, clears the process-wide default
      /// cultures and restores the thread's original cultures, including on the early return when
      /// the user declines the warning.
      /// </summary>
      private Result EditSwitchRange(FamilyInstance familyInstance)
      {
         CultureInfo aOriginalCultureInfo = Thread.CurrentThread.CurrentCulture;
         CultureInfo aOriginalCultureInfoUi = Thread.CurrentThread.CurrentUICulture;
         SwitchRangeGroupProperties aSrgPropertyValues = null;
         SwitchRangeGroupProperties aDialogSrgPropertyValues = null;
         try
         {
            ownershipService.MessageRequested += OnOwnershipMessage;
            // Both the process defaults and the current thread are set, so threads started during
            // the dialog and the current one format with the application culture.
            CultureInfo.DefaultThreadCurrentCulture = CultureSettings.ApplicationCulture;
            CultureInfo.DefaultThreadCurrentUICulture = CultureSettings.ApplicationCulture;
            Thread.CurrentThread.CurrentCulture = CultureSettings.ApplicationCulture;
            Thread.CurrentThread.CurrentUICulture = CultureSettings.ApplicationCulture;
            Result aResult = Result.Cancelled;
            bool aIsSwitchCabinet = FamilyInstanceHelper.IsSwitchCabinet(familyInstance);
            // True only in views other than 3D and section and for groups whose picked instance is
            // not a switch cabinet. For example, editing from a 3D view gives false, and the
            // mounting height is later cleared before applying.
            bool aOnlyListCoverTypesAppRelevant = !Is3DViewActive && !aIsSwitchCabinet && !IsSectionViewActive;
            // When the base class refuses, nothing is initialized and the method returns
            // Cancelled.
            if (CanExecuteCommand())
            {
               InitializeEnvironment();
               InitializeDocument();
               // The cache is initialized and refreshed before the group is read, so the group and
               // property lookups below see the current model.
               ServiceLocator.Instance.Resolve<IModelCacheService>(StringTable.Get(2206)).Initialize();
               ServiceLocator.Instance.Resolve<IModelCacheService>(StringTable.Get(2206)).Refresh();
               ServiceLocator.Instance.Resolve<IAnalyticsTransmitter>(StringTable.Get(2206)).Send(new AppEventModel(StringTable.Get(3480)));
               ISwitchRangeGroupService aGetCoverTypeServiceModelService = new SwitchRangeGroupService(ServiceLocator.Instance.Resolve<IFamilyFilter>(StringTable.Get(2206)), ServiceLocator.Instance.Resolve<IPropertiesProvider>(StringTable.Get(2206)), ServiceLocator.Instance.Resolve<IFilterMatcher>(StringTable.Get(2206)));
               SwitchRangeGroup aUlFamilyToSrgGroupFamilys = aGetCoverTypeServiceModelService.GetSwitchRangeGroup(familyInstance);
               aSrgPropertyValues = aGetCoverTypeServiceModelService.GetProperties(aUlFamilyToSrgGroupFamilys);
               ISwitchRangeGroupBuilder aSrgBuilderService = new SwitchRangeGroupBuilder(ServiceLocator.Instance.Resolve<IFamilyService>(StringTable.Get(2206)), UiDocument.Document, ULSwitchRangeConfiguratorFeedback, ServiceLocator.Instance.Resolve<ISettingsProvider>(StringTable.Get(2206)), ServiceLocator.Instance.Resolve<IModelCacheService>(StringTable.Get(2206)), ServiceLocator.Instance.Resolve<IParameterMappingService>(StringTable.Get(2206)), ServiceLocator.Instance.Resolve<IFamilyFilter>(StringTable.Get(2206)), ServiceLocator.Instance.Resolve<IFilterMatcher>(StringTable.Get(2206)), ServiceLocator.Instance.Resolve<ILanguageManager>(StringTable.Get(2206)).Localization, ServiceLocator.Instance.Resolve<ISharedParameterService>(StringTable.Get(2206)));
               IStringResolver aStringResolver = ServiceLocator.Instance.Resolve<IStringResolver>(StringTable.Get(2206));
               ILanguageManager aLanguageManager = ServiceLocator.Instance.Resolve<ILanguageManager>(StringTable.Get(2206));
               // Only the picked group's elements are checked out here. If ownership is refused,
               // the dialog is skipped and the method still reports Succeeded.
               if (RequestOwnership(UiDocument.Document, CollectElementIds(new List<SwitchRangeGroup> { aUlFamilyToSrgGroupFamilys })))
               {
                  MainViewModel aMainViewModel = new MainViewModel(aSrgPropertyValues, aOnlyListCoverTypesAppRelevant, true);
                  try
                  {
                     // Existing instances flagged by the view model trigger a yes/no warning
                     // first. Answering No, or closing the box so it returns None, ends the
                     // command as Succeeded without opening the dialog.
                     if (aMainViewModel.PositionsOfOldWrongInstances.Count > 0)
                     {
                        MessageBoxResult aBoxResult =
                           ServiceLocator.Instance.Resolve
                              <IMessageBoxService>(StringTable.Get(2206)).Show(
                              aStringResolver.Get(1397882970, aLanguageManager.Language),
                              aStringResolver.Get(1095761929, aLanguageManager.Language),
                              MessageBoxButton.YesNo);
                        if (aBoxResult.Equals(MessageBoxResult.No) || aBoxResult.Equals(MessageBoxResult.None))
                        {
                           return Result.Succeeded;
                        }
                     }
                     // The dialog service returns the view model to use afterwards, so
                     // aMainViewModel is replaced by it.
                     aMainViewModel = ServiceLocator.Instance.Resolve
                        <IMainWindowService>(StringTable.Get(2206)).ShowDialog(aMainViewModel);

                     if (!aMainViewModel.ErrorOccurred)
                     {
                        // Any gang item that reports an error blocks all applying, just as an
                        // error flag on the whole view model does.
                        IEnumerable<GangViewModel> gangErrors = aMainViewModel.SwitchRangeViewModel.Items.Where(item => item.ErrorOccurred);
                        if (!gangErrors.Any())
                        {
                           aDialogSrgPropertyValues = aMainViewModel.BuildSwitchRangeGroupProperties();
                           StoreCoverTypeDescription(aDialogSrgPropertyValues, aMainViewModel.SelectedCoverTypeDescription);
                           // Mounting height and other properties are compared separately: a
                           // height-only change still counts as a change and decides which similar
                           // groups are offered below.
                           bool isMountingHeightChanged = !aDialogSrgPropertyValues.HasSimilarMountingHeight(aSrgPropertyValues);
                           bool isPropertyChanged = !aDialogSrgPropertyValues.IsSimilar(aSrgPropertyValues);

                           // Changes are applied only when the dialog was confirmed and something
                           // differs; otherwise the selection is just cleared.
                           if (aMainViewModel.DialogResult == true && (isPropertyChanged || isMountingHeightChanged))
                           {
                              if(!aOnlyListCoverTypesAppRelevant)  // in 3D-View is MountingHeight allways empty.
                              {
                                 aDialogSrgPropertyValues.MountingHeight = null;
                              }
                              ISimilarSwitchRangeGroupFinder aSimilarGroupFinder = new SimilarSwitchRangeGroupFinder(Document, aGetCoverTypeServiceModelService, ServiceLocator.Instance.Resolve<IFamilyFilter>(StringTable.Get(2206)), ServiceLocator.Instance.Resolve<IFilterMatcher>(StringTable.Get(2206)));
                              // Similar groups are searched starting from the picked group. If
                              // none are found, only the picked group is changed.
                              var aFilteredUlFamilyToSrgGroupFamilys = aSimilarGroupFinder.FindSimilarGroups(aUlFamilyToSrgGroupFamilys);
                              bool aCanApplyChanges = true;
                              if (aFilteredUlFamilyToSrgGroupFamilys.Any())
                              {
                                 bool doApply = false;
                                 List<SwitchRangeGroup> aSwitchRangeGroups;
                                 // With a changed height, only similar groups whose current height
                                 // matches the picked group's original height are offered. If none
                                 // match, doApply stays false and the picked group is edited
                                 // alone.
                                 if (isMountingHeightChanged)
                                 {
                                    aSwitchRangeGroups = aFilteredUlFamilyToSrgGroupFamilys.Where(m => aSrgPropertyValues.HasSimilarMountingHeight(aGetCoverTypeServiceModelService.GetProperties(m))).ToList();
                                    if (aSwitchRangeGroups.Any())
                                    {
                                       doApply =
                                          ServiceLocator.Instance.Resolve
                                             <IMessageBoxService>(StringTable.Get(2206)).Show(
                                             LocalizedText.Format(1397882923, aSwitchRangeGroups.Count),
                                             aStringResolver.Get(1095761929, aLanguageManager.Language),
                                             MessageBoxButton.YesNo) == MessageBoxResult.Yes;
                                    }
                                 }
                                 else
                                 {
                                    aSwitchRangeGroups = aFilteredUlFamilyToSrgGroupFamilys;
                                    doApply =
                                       ServiceLocator.Instance.Resolve
                                          <IMessageBoxService>(StringTable.Get(2206)).Show(
                                          LocalizedText.Format(1397882922, aSwitchRangeGroups.Count),
                                          aStringResolver.Get(1095761929, aLanguageManager.Language),
                                          MessageBoxButton.YesNo) == MessageBoxResult.Yes;
                                 }
                                 if (doApply)
                                 {
                                    ApplyToSimilarGroups(aSrgBuilderService, aGetCoverTypeServiceModelService, aSwitchRangeGroups, aUlFamilyToSrgGroupFamilys, aSrgPropertyValues, aDialogSrgPropertyValues);
                                 }
                                 // Accepting the prompt hands the picked group to
                                 // ApplyToSimilarGroups, which edits it there, so ApplyToGroup is
                                 // skipped to avoid applying twice; declining edits the picked
                                 // group alone.
                                 aCanApplyChanges = !doApply;
                              }

                              if (aCanApplyChanges)
                              {
                                 ApplyToGroup(aSrgBuilderService, aUlFamilyToSrgGroupFamilys, aDialogSrgPropertyValues, aSrgPropertyValues);
                              }
                           }
                           else
                           {
                              ClearSelection();
                           }
                        }
                     }
                  }
                  finally
                  {
                     aMainViewModel.RemoveEvents();
                  }
               }
               aResult = Result.Succeeded;

            }
            return aResult;
         }
         catch (Exception e)
         {
            e.Data.Add(StringTable.Get(3514), aSrgPropertyValues?.ToString());
            e.Data.Add(StringTable.Get(3562), aDialogSrgPropertyValues?.ToString());
            throw;
         }
         finally
         {
            ownershipService.MessageRequested -= OnOwnershipMessage;
            CultureInfo.DefaultThreadCurrentCulture = null;
            CultureInfo.DefaultThreadCurrentUICulture = null;
            Thread.CurrentThread.CurrentCulture = aOriginalCultureInfo;
            Thread.CurrentThread.CurrentUICulture = aOriginalCultureInfoUi;
         }
      }

      /// <summary>
      /// Gathers the IDs of every element that an edit of the groups may change: frame, covers,
      /// inserts, mounting plates, floor probes and, for each junction box, its spout instances.
      /// Duplicates are not removed.
      /// </summary>
      private List<ElementId> CollectElementIds(List<SwitchRangeGroup> switchRangeGroups)
      {
         List<ElementId> aElementIds = new List<ElementId>();
         foreach(SwitchRangeGroup aSwitchRangeGroup in switchRangeGroups)
         {
            aElementIds.Add(aSwitchRangeGroup.FrameFamilyInstance.FamilyInstance.Id);
            aElementIds.AddRange(aSwitchRangeGroup.CoverFamilyInstances.Select(m => m.FamilyInstance.Id));
            aElementIds.AddRange(aSwitchRangeGroup.InsertFamilyInstances.Select(m => m.FamilyInstance.Id));
            aElementIds.AddRange(aSwitchRangeGroup.MountingPlateFamilyInstances.Select(m => m.FamilyInstance.Id));
            foreach (JunctionBoxInstance junctionBoxFamilyInstance in aSwitchRangeGroup.JunctionBoxFamilyInstances)
            {
               aElementIds.AddRange(junctionBoxFamilyInstance.SpoutFamilyInstances.Select(m => m.FamilyInstance.Id));
            }
            aElementIds.AddRange(aSwitchRangeGroup.FloorProbeFamilyInstances.Select(m => m.FamilyInstance.Id));
            
         }

         return aElementIds;
      }
      
      /// <summary>
      /// The return value of ShowHostLostMessage is not needed here because nothing follows the
      /// single Apply.
      /// </summary>
      private void ApplyToGroup(ISwitchRangeGroupBuilder builder, SwitchRangeGroup switchRangeGroup, SwitchRangeGroupProperties newProperties, SwitchRangeGroupProperties oldProperties)
      {
         FinalizerResult aFinalizerResult = builder.Apply(switchRangeGroup, newProperties, oldProperties);
         ShowHostLostMessage(aFinalizerResult, newProperties.MountingHeight);
      }

      /// <summary>
      /// The picked group is already checked out at this point, so only the similar groups'
      /// elements are requested. If that request is refused, or the picked group loses its host, no
      /// similar group is touched.
      /// </summary>
      private void ApplyToSimilarGroups(ISwitchRangeGroupBuilder builder, ISwitchRangeGroupService groupService, List<SwitchRangeGroup> similarGroups, SwitchRangeGroup switchRangeGroup, SwitchRangeGroupProperties oldProperties, SwitchRangeGroupProperties newProperties)
      {
         if (!RequestOwnership(UiDocument.Document, CollectElementIds(similarGroups)))
         {
            return;
         }
         FinalizerResult aFinalizerResult = builder.Apply(switchRangeGroup, newProperties, oldProperties);
         if (ShowHostLostMessage(aFinalizerResult, newProperties.MountingHeight))
         {
            return;
         }
         // Computed once from the picked group's old and new values and used for every similar
         // group.
         bool aIsMountingHeightChanged = !newProperties.HasSimilarMountingHeight(oldProperties);
         foreach (SwitchRangeGroup srcGroup in similarGroups)
         {
            // Each group's own current properties serve as its old values, so Apply compares
            // against that group rather than the picked one.
            SwitchRangeGroupProperties aSrcSrgPropertyValues = groupService.GetProperties(srcGroup);
            if(!aIsMountingHeightChanged)
            {
               newProperties.MountingHeight = aSrcSrgPropertyValues.MountingHeight;   // Wenn die/der MountingHeight/Bündigkeit sich nicht ändert, 'aktualisiere' die MountingHeight mit den aktuellen der einzelnen Schaltanlagen.
            }
            // newProperties is the same object on every pass. With an unchanged height it carries
            // the current group's height into that group's Apply, and after the loop it holds the
            // last group's height. A lost host here shows a message but the loop continues.
            aFinalizerResult = builder.Apply(srcGroup, newProperties, aSrcSrgPropertyValues);
            ShowHostLostMessage(aFinalizerResult, newProperties.MountingHeight);
         }
      }

      /// <summary>
      /// Raised by the ownership service during Checkout. The service's button type is cast
      /// directly, so its numeric values are taken as MessageBoxButton values.
      /// </summary>
      private void OnOwnershipMessage(object sender, OwnershipMessageEventArgs args)
      {
         IStringResolver aStringResolver = ServiceLocator.Instance.Resolve<IStringResolver>(StringTable.Get(2206));
         ILanguageManager aLanguageManager = ServiceLocator.Instance.Resolve<ILanguageManager>(StringTable.Get(2206));
         messageBoxService.Show(args.Message, aStringResolver.Get(1095761929, aLanguageManager.Language), (MessageBoxButton)args.ButtonType);
      }
      
      /// <summary>
      /// Non-workshared documents need no checkout and always succeed. Otherwise the IDs are
      /// widened to their related elements before checkout, and the result tells callers whether
      /// they may modify the elements.
      /// </summary>
      private bool RequestOwnership(
         Document document, 
         ICollection<ElementId> elementIds)
      {
         if(!document.IsWorkshared)
         {
            // Document is not workshared. No ownership dialog will be shown.
            return true;
         }

         RelatedElementCollector aPartitioner = new RelatedElementCollector();
         ICollection<ElementId> aRelatedElementIds = aPartitioner.GetRelatedElementIds(elementIds, document);
         OwnershipRequestOptions aOwnershipRequestOptions = new OwnershipRequestOptions()
         {
            ShowOwnerInOwnedByOtherUserMessage = true
         };

         return ownershipService.Checkout(document, aRelatedElementIds, aOwnershipRequestOptions);
      }
   }
}
