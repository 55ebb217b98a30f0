/*
 * Drives interactive placement of one element type in Revit and reports which elements the user
 * placed. FindPlaceElement subscribes to the application's DocumentChanged and FailuresProcessing
 * events, raises the external event and posts the placement request. While the user places,
 * DocumentChanged collects matching elements into a shared list and starts the canceler, and
 * FailuresProcessing drops cannot-find-host warnings. When Revit runs Execute, it detaches both
 * handlers, marks the outcome System if the canceler was started and User otherwise, and fires
 * EventCompleted with the collected elements inside a transaction group.
 */
using System.Collections.Generic;
using System.Linq;
using System;

using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;

using Melvemex.MiriNor.BL.Manager;
using Melvemex.MiriNor.EL.Revit.UL;
using General = Melvemex.MiriNor.EL.Revit.UL.General;

namespace DorriZo
{
    public class cwr_PlaceFamilyExternalEvent : IExternalEventHandler
    {
        #region Properties
        /// <summary>
        /// Created on first use, cleared at the start of each FindPlaceElement run, filled by
        /// HandlePlacedElements, then passed to the completion event args.
        /// </summary>
        private List<Element> LstPlacedElements { get { if (_placedElements == null) { _placedElements = new List<Element>(); } return _placedElements; } }

        /// <summary>
        /// Created on first use with this instance as the handler, so one ExternalEvent is reused
        /// across raises.
        /// </summary>
        private ExternalEvent ExternalEvent
        {
            get
            {
                if (_externalEvent == null)
                {
                    _externalEvent = ExternalEvent.Create(this);
                }
                return _externalEvent;
            }
        }

        private RevitApiIdlingCanceler RevitCommandCanceler
        {
            get
            {
                if (_revitCommandCanceler == null)
                {
                    _revitCommandCanceler = new RevitApiIdlingCanceler();
                }
                return _revitCommandCanceler;
            }
        }
        #endregion //Properties

        #region Members
        private readonly UIApplication _uiApplication;
        private readonly ElementType _elementType;
        /// <summary>
        /// Read only for a GroupType: true matches modified elements of the type, false matches
        /// added ones.
        /// </summary>
        private readonly bool? _placeGroup;
        /// <summary>
        /// Only passed on into the completion event args.
        /// </summary>
        private readonly object _callerCommand;

        private List<Element> _placedElements;
        private ExternalEvent _externalEvent;
        private RevitApiIdlingCanceler _revitCommandCanceler;
        #endregion //Members

        #region Event Handler
        public event cwr_PlaceFamilyExternalEventHandler EventCompleted;
        #endregion //Event Handler


        #region Constructor
        public cwr_PlaceFamilyExternalEvent(UIApplication uiApplication, ElementType elementType, bool? placeGroup, object callerCommand)
        {
            // A GroupType needs placeGroup to have a value, because DocumentChanged reads
            // _placeGroup.Value for groups.
            Guard.False(elementType is GroupType && !placeGroup.HasValue);

            _uiApplication = uiApplication;
            _elementType = elementType;
            _placeGroup = placeGroup;
            _callerCommand = callerCommand;
        }
        #endregion //Constructor

        #region Public Methods
        public void FindPlaceElement()
        {
            // The handlers are attached before the event is raised and the request is posted, so
            // changes made during placement are seen; Execute detaches them.
            _uiApplication.Application.DocumentChanged += new EventHandler<DocumentChangedEventArgs>(DocumentChanged);
            _uiApplication.Application.FailuresProcessing += new EventHandler<FailuresProcessingEventArgs>(FailureMessageProcessing_FailuresProcessingHandler);
            ExternalEvent.Raise();

            // Drops the elements collected by an earlier run before the new placement begins.
            LstPlacedElements.Clear();
            PostElementTypePlacementRequest();
        }
        #endregion //Public Methods

        #region Private Methods and Events
        private void PostElementTypePlacementRequest()
        {
            try
            {
                // Exceptions here are logged and rethrown to the FindPlaceElement caller, by which
                // point the handlers are already attached and the event already raised.
                _uiApplication.ActiveUIDocument.PostRequestForElementTypePlacement(_elementType);
            }
            catch (Exception ex)
            {
                if (ex is Autodesk.Revit.Exceptions.InvalidOperationException)
                {
                    ex.Message.Equals("Active view is not a valid view for element placement.", StringComparison.OrdinalIgnoreCase);
                }
                Logger.LogTrace(ex);
                throw;
            }
        }

        private void DocumentChanged(object sender, DocumentChangedEventArgs documentChangedEventArgs)
        {
            // Added and modified ids are resolved to elements through the document that raised the
            // change.
            List<Element> lstElementsToCheck = documentChangedEventArgs.GetAddedElementIds().ToList().Select(item => documentChangedEventArgs.GetDocument().GetElement(item)).ToList();
            List<ElementId> lstRemovedIds = documentChangedEventArgs.GetDeletedElementIds().ToList();
            List<Element> lstChangedElements = documentChangedEventArgs.GetModifiedElementIds().ToList().Select(item => documentChangedEventArgs.GetDocument().GetElement(item)).ToList();

            List<Element> lstPlacedElements = null;

            // Other ElementType kinds leave the list null, which HandlePlacedElements ignores.
            if (_elementType is FamilySymbol)
            {
                lstPlacedElements = lstElementsToCheck.Where(item => item.GetTypeId() == _elementType.Id).ToList();
            }
            else if (_elementType is GroupType)
            {
                if (_placeGroup.Value)
                    lstPlacedElements = lstChangedElements.Where(item => item.GetTypeId() == _elementType.Id).ToList();
                else
                    lstPlacedElements = lstElementsToCheck.Where(item => item.GetTypeId() == _elementType.Id).ToList();
            }

            HandlePlacedElements(lstPlacedElements);
        }

        /// <summary>
        /// A null or empty list changes nothing; any match appends to the shared list and starts
        /// the canceler, so Execute later reports System.
        /// </summary>
        private void HandlePlacedElements(List<Element> lstPlacedElements)
        {
            if (lstPlacedElements != null && lstPlacedElements.Any())
            {
                LstPlacedElements.AddRange(lstPlacedElements);
                RevitCommandCanceler.Start();
            }
        }

        private void FailureMessageProcessing_FailuresProcessingHandler(object sender, FailuresProcessingEventArgs e)
        {
            FailuresAccessor failuresAccessor = e.GetFailuresAccessor();
            IList<FailureMessageAccessor> failures = failuresAccessor.GetFailureMessages();
            foreach (FailureMessageAccessor failure in failures)
            {
                // Only warnings whose definition is CannotFindHost are deleted; errors and other
                // warnings pass through unchanged.
                if ((FailureSeverity.Warning == failure.GetSeverity()) && failure.GetFailureDefinitionId() == BuiltInFailures.FamilyFailures.CannotFindHost)
                {
                    failuresAccessor.DeleteWarning(failure);
                }
            }
        }

        void IExternalEventHandler.Execute(UIApplication uiapp)
        {
            // Assimilate in the finally block merges any transactions that EventCompleted
            // listeners run into one undo entry, even when a listener throws.
            TransactionGroup transGroup = new TransactionGroup(uiapp.ActiveUIDocument.Document, "DRAVEVIO StabiCAD Object(s)");
            transGroup.Start();

            try
            {
                General.CanceledBy canceledBy = General.CanceledBy.User;
                // The canceler is started by HandlePlacedElements or Cancel; if it was, the
                // placement counts as ended by the system, otherwise by the user.
                if(RevitCommandCanceler.IsStarted)
                {
                    RevitCommandCanceler.Stop();
                    canceledBy = General.CanceledBy.System;
                }

                // A new delegate built from the same instance and method equals the one that was
                // added, so -= removes the subscription.
                _uiApplication.Application.DocumentChanged -= new EventHandler<DocumentChangedEventArgs>(DocumentChanged);
                _uiApplication.Application.FailuresProcessing -= new EventHandler<FailuresProcessingEventArgs>(FailureMessageProcessing_FailuresProcessingHandler);
                OnPlacementFinished(new cwr_PlaceFamilyExternalEventArgs(LstPlacedElements, canceledBy, _callerCommand));
            }
            catch (Exception ex)
            {
                // Exceptions from detaching handlers or from EventCompleted listeners are logged
                // and not rethrown.
                Logger.LogTrace(ex);
            }
            finally
            {
                transGroup.Assimilate();
            }
        }

        public string GetName()
        {
            // Revit receives the runtime class name as the handler name.
            return GetType().Name;
        }

        private void OnPlacementFinished(cwr_PlaceFamilyExternalEventArgs eventArgs)
        {
            // Skipped when no listener is attached.
            if (EventCompleted != null)
            {
                EventCompleted(this, eventArgs);
            }
        }
        #endregion //Private Methods and Events

        #region Public Methods
        /// <summary>
        /// Starts the same canceler that a detected placement starts, so Execute reports the
        /// outcome as System.
        /// </summary>
        public void Cancel()
        {
            RevitCommandCanceler.Start();
        }
        #endregion //Public Methods
    }
}
