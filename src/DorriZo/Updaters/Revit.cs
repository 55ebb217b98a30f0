/*
 * Tracks, per Revit document, which parameters of which elements are watched, and runs registered
 * callbacks when Revit reports a change to one of them. ParameterUpdaterManager owns a three-level
 * lookup (document, then element id, then parameter id, ending in a ParameterChange). It hands
 * that same instance to the ParameterUpdater it creates lazily, so entries added through the
 * manager are what Execute later reads. Callers register the updater, get an element map from
 * GetElementDictionary and ElementChangeTypeDictionary.GetOrAdd, then call AddParameterTrigger,
 * which stores the parameter's change type and current value and adds a registry trigger. On a
 * triggered change, Execute gives each stored previous value to every IParameterChangeMethod and
 * then records the new value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using AssertionSystem;
using ExceptionHandlingSystem;
using ProtectedStrings;

namespace DorriZo.Updaters {
    /// <summary>
    /// Class to save and build a Dictionary for Document-ElementId-Parameter-ChangeType for the parameter updater
    /// </summary>
    public class DocumentChangeTypeDictionary : Dictionary<Document, DocumentChangeTypeDictionary.DocumentEntry>
    {
        /// <summary>
        /// Returns the element map for the document, creating an empty one with a new ScElDocument
        /// wrapped around the document on the first request; later calls for the same document
        /// return that stored map.
        /// </summary>
        public ElementChangeTypeDictionary GetOrAdd(Document documenet)
        {
            if (!TryGetValue(documenet, out DocumentEntry result))
            {
                result = new DocumentEntry(new ElementChangeTypeDictionary(), new ScElDocument(documenet));
                Add(documenet, result);
            }
            return result.Dictionary_ElementId_Parameter_ChangeType;
        }

        /// <summary>
        /// Unlike GetOrAdd this never adds: for an unknown document TryGetValue leaves the out
        /// value null and null is returned, which Execute uses to skip untracked documents.
        /// </summary>
        public DocumentEntry Get(Document document)
        {
            TryGetValue(document, out DocumentEntry result);
            return result;
        }

        /// <summary>
        /// Class to save Dictionary for Document-ElementId-Parameter-ChangeType
        /// </summary>
        public class DocumentEntry
        {
            /// <summary>
            /// Both properties are set only by the constructor, so an entry keeps the same element
            /// map and ScElDocument while its document stays in the outer dictionary.
            /// </summary>
            public ElementChangeTypeDictionary Dictionary_ElementId_Parameter_ChangeType { get; private set; }
            public ScElDocument ScElDocument { get; private set; }
            public DocumentEntry(ElementChangeTypeDictionary dictionary_ElementId_Parameter_ChangeType, ScElDocument document)
            {
                Dictionary_ElementId_Parameter_ChangeType = dictionary_ElementId_Parameter_ChangeType;
                ScElDocument = document;
            }
        }
    }

    /// <summary>
    /// Class to save and build a Dictionary for ElementId-Parameter-ChangeType for the parameter updater
    /// </summary>
    public class ElementChangeTypeDictionary : Dictionary<ElementId, ParameterChangeTypeDictionary>
    {
        /// <summary>
        /// Same get-or-create pattern as the document level: the first call for an element id
        /// stores an empty parameter map, and later calls return that instance so entries added to
        /// it accumulate.
        /// </summary>
        public ParameterChangeTypeDictionary GetOrAdd(ElementId elementId)
        {
            if (!TryGetValue(elementId, out ParameterChangeTypeDictionary result))
            {
                result = new ParameterChangeTypeDictionary();
                Add(elementId, result);
            }
            return result;
        }

        /// <summary>
        /// Returns null for element ids never added; Execute relies on this to ignore modified
        /// elements that have no stored parameters.
        /// </summary>
        public ParameterChangeTypeDictionary Get(ElementId elementId)
        {
            TryGetValue(elementId, out ParameterChangeTypeDictionary result);
            return result;
        }
    }

    /// <summary>
    /// Class to save Dictionary for Parameter-ChangeType and ParameterValue
    /// </summary>
    public class ParameterChangeTypeDictionary : Dictionary<ElementId, ParameterChangeTypeDictionary.ParameterChange> 
    {
        /// <summary>
        /// Keys in this map are parameter ids, not element ids, so the check uses the given
        /// parameter's Id.
        /// </summary>
        public bool Contains(Parameter parameter)
        {
            return ContainsKey(parameter.Id);
        }

        /// <summary>
        /// Asks Revit for the ChangeType that reports edits to this parameter and stores it with
        /// the parameter's current value as the baseline; the indexer overwrites an existing entry,
        /// so AddParameterTrigger checks Contains first to keep the baseline.
        /// </summary>
        public ChangeType AddParameter(Parameter parameter)
        {
            var changeType = Element.GetChangeTypeParameter(parameter.Id);
            this[parameter.Id] = new ParameterChange(changeType, parameter.GetValue());

            return changeType;
        }

        public class ParameterChange
        {
            public ChangeType ChangeType { get; set; }
            /// <summary>
            /// Holds the value seen at registration or after the last handled change; Execute
            /// passes it to the callbacks as the previous value and then replaces it.
            /// </summary>
            public object LastValue { get; set; }

            public ParameterChange(ChangeType changeType, object lastValue)
            {
                ChangeType = changeType;
                LastValue = lastValue;
            }
        }
    }

    /// <summary>
    /// Manager for saving and updating parameters if the value will be changed
    /// </summary>
    public class ParameterUpdaterManager
    {
        private UIControlledApplication _uiControlledApplication;
        private DocumentChangeTypeDictionary _documentChangeTypes;
        private ParameterUpdater _parameterUpdater;

        /// <summary>
        /// Created lazily and kept for the manager's lifetime; the same instance goes to the
        /// updater, so additions and removals here are visible to Execute.
        /// </summary>
        private DocumentChangeTypeDictionary Dictionary_Document_ElementId_Parameter_ChangeType
        {
            get
            {
                if (_documentChangeTypes == null)
                {
                    _documentChangeTypes = new DocumentChangeTypeDictionary();
                }
                return _documentChangeTypes;
            }
        }

        /// <summary>
        /// Every member that touches UpdaterRegistry goes through this property, so the updater and
        /// its Id exist before the first registry call.
        /// </summary>
        private ParameterUpdater ParameterUpdaterUpdater
        {
            get
            {
                if (_parameterUpdater == null)
                {
                    _parameterUpdater = new ParameterUpdater(_uiControlledApplication, this.Dictionary_Document_ElementId_Parameter_ChangeType);
                }
                return _parameterUpdater;
            }
        }

        public ParameterUpdaterManager(UIControlledApplication uiControlledApplication)
        {
            _uiControlledApplication = uiControlledApplication;
        }

        /// <summary>
        /// Register updater if needed
        /// </summary>
        public void Register()
        {
            // Asserts the updater is not yet registered, so a second Register without Unregister
            // is flagged by the assertion.
            Assert.False(UpdaterRegistry.IsUpdaterRegistered(ParameterUpdaterUpdater.Id));

            // The second argument marks the updater as optional in Revit.
            UpdaterRegistry.RegisterUpdater(ParameterUpdaterUpdater, true);
        }

        /// <summary>
        /// Shutdown updater if enabled
        /// </summary>
        public void Unregister()
        {
            Assert.True(UpdaterRegistry.IsUpdaterRegistered(ParameterUpdaterUpdater.Id));

            // Clears the triggers for all documents before unregistering; the stored element and
            // parameter entries are left in place.
            UpdaterRegistry.RemoveAllTriggers(ParameterUpdaterUpdater.Id);
            UpdaterRegistry.UnregisterUpdater(ParameterUpdaterUpdater.Id);
        }

        /// <summary>
        /// Add method to the updater on a user sided action on value change
        /// </summary>
        /// <param name="method">Method to invoke</param>
        public void AddMethod(IParameterChangeMethod method)
        {
            // Callbacks live in a plain list on the updater: adding one instance twice runs it
            // twice per change, and RemoveMethod removes only one occurrence.
            ParameterUpdaterUpdater.AddMethod(method);
        }

        /// <summary>
        /// remove a method to the updater on a user sided action on value change
        /// </summary>
        /// <param name="method">Method to remove</param>
        public void RemoveMethod(IParameterChangeMethod method)
        {
            ParameterUpdaterUpdater.RemoveMethod(method);
        }

        /// <summary>
        /// Creating the document entry here is also what makes Execute process that document at
        /// all.
        /// </summary>
        public ElementChangeTypeDictionary GetElementDictionary(Document document)
        {
            return Dictionary_Document_ElementId_Parameter_ChangeType.GetOrAdd(document);
        }

        /// <summary>
        /// Add parameter and saves ChangeType for the update step
        /// </summary>
        public void AddParameterTrigger(ParameterChangeTypeDictionary dictionary, Parameter parameter, ElementFilter filter)
        {
            // Null parameters and ids already stored for this element are skipped, so calling
            // twice for parameter id 5 on element 100 keeps one ParameterChange and adds one
            // trigger.
            if (parameter != null && !dictionary.Contains(parameter))
            {
                var nudChange = dictionary.AddParameter(parameter);
                // The trigger fires for elements passing the filter when the stored change type
                // occurs; Execute then narrows the work to element ids found in the dictionary.
                UpdaterRegistry.AddTrigger(ParameterUpdaterUpdater.Id, filter, nudChange);
            }
        }

        /// <summary>
        /// Close and reset updater on document document close
        /// </summary>
        public void CloseDocument(Document document)
        {
            // Removes this document's triggers from the registry, then drops its element maps so
            // later GetElementDictionary calls for it start empty.
            UpdaterRegistry.RemoveDocumentTriggers(ParameterUpdaterUpdater.Id, document);
            if (Dictionary_Document_ElementId_Parameter_ChangeType.ContainsKey(document))
            {
                Dictionary_Document_ElementId_Parameter_ChangeType.Remove(document);
            }
        }
    }

    /// <summary>
    /// Updater for parameter changes in element
    /// </summary>
    public class ParameterUpdater : IUpdater
    {
        private UIControlledApplication _uiControlledApplication;
        private DocumentChangeTypeDictionary _documentChangeTypes;
        private List<IParameterChangeMethod> _methods;
        private Guid _guid;
        private UpdaterId _updaterId;

        private Guid Guid
        {
            get
            {
                if (_guid == Guid.Empty)
                {
                    // Read once from the application settings with a key taken from StringTable;
                    // new Guid throws if the stored text is not a valid guid, and Guid.Empty marks
                    // it as not yet loaded.
                    _guid = new Guid(AppSettings.Instance[StringTable.Get(205624)]);
                }
                return _guid;
            }
        }

        public UpdaterId Id
        {
            get
            {
                if (_updaterId == null)
                {
                    // Pairs the controlling application's add-in id with the guid and caches it,
                    // so Register, Unregister and every trigger use the same UpdaterId.
                    _updaterId = new UpdaterId(_uiControlledApplication.ActiveAddInId, Guid);
                }
                return _updaterId;
            }
        }

        private ParameterUpdater()
        {
            _methods = new List<IParameterChangeMethod>();
            _guid = Guid.Empty;
        }

        /// <summary>
        /// Takes the manager's dictionary instead of building its own, which is how entries
        /// recorded through the manager reach Execute.
        /// </summary>
        public ParameterUpdater(UIControlledApplication uiControlledApplication, DocumentChangeTypeDictionary dictionary_Document_ElementId_Parameter_ChangeType)
        {
            _methods = new List<IParameterChangeMethod>();
            _guid = Guid.Empty;
            _uiControlledApplication = uiControlledApplication;
            _documentChangeTypes = dictionary_Document_ElementId_Parameter_ChangeType;
        }

        public void AddMethod(IParameterChangeMethod method)
        {
            _methods.Add(method);
        }

        public void RemoveMethod(IParameterChangeMethod method)
        {
            _methods.Remove(method);
        }

        public void Execute(UpdaterData updaterData)
        {
            try
            {
                // Every modified id is walked, but only elements with stored parameter entries in
                // a tracked document get further work.
                var ids = updaterData.GetModifiedElementIds().Cast<ElementId>();
                var document = updaterData.GetDocument();
                var documentParameterChangeTypeDirectory = _documentChangeTypes.Get(document);
                if (documentParameterChangeTypeDirectory == null)
                {
                    return;
                }
                foreach (var id in ids)
                {
                    var elementIdParameterChangeTypeDirectory = documentParameterChangeTypeDirectory.Dictionary_ElementId_Parameter_ChangeType.Get(id);
                    if (elementIdParameterChangeTypeDirectory != null)
                    {
                        foreach (var parameterChangeTypeDiKvp in elementIdParameterChangeTypeDirectory)
                        {
                            //Nur bei der richtigen Änderung Aktion ausführen
                            if (updaterData.IsChangeTriggered(id, parameterChangeTypeDiKvp.Value.ChangeType))
                            {
                                //Access to element which has changed
                                var element = document.GetElement(id);
                                //Access to parameter of the above element which has changed
                                var parameter = element.GetParameter(parameterChangeTypeDiKvp.Key);

                                //Methoden starten welche als Aktion auf den Änderungstyp registriert wurden
                                foreach (var method in _methods)
                                {
                                    // Callbacks receive the element and parameter in their changed
                                    // state plus the previous value; example: stored value 10,
                                    // user enters 12, each callback sees 12 on the parameter and
                                    // 10 as the last value.
                                    method.Execute(document, element, parameter, documentParameterChangeTypeDirectory.ScElDocument, parameterChangeTypeDiKvp.Value.LastValue);
                                }

                                // Regenerating after the callbacks lets the value read next
                                // include any model edits they made, so that becomes the new
                                // baseline.
                                document.Regenerate();

                                //Value safe for further actions
                                parameterChangeTypeDiKvp.Value.LastValue = parameter.GetValue();
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // An exception from a lookup or callback is passed to ShowException and ends the
                // rest of this batch instead of reaching Revit; entries not yet reached keep their
                // old baseline.
                exception.ShowException();
            }
        }

        public string GetAdditionalInformation() { return GetType().FullName; }

        public ChangePriority GetChangePriority() { return (ChangePriority)13; }

        public UpdaterId GetUpdaterId() { return Id; }

        /// <summary>
        /// The updater name and the additional information both report the full type name.
        /// </summary>
        public string GetUpdaterName() { return GetType().FullName; }
    }
}
