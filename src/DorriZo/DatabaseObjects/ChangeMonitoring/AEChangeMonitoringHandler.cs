/*
 * Records which elements a Revit document gains, loses or changes while a given action runs, then
 * formats those records as text. ChangeMonitoringWrapper clears the stored list, subscribes to the
 * application's DocumentChanged event, runs the action and unsubscribes in a finally block, so the
 * handler is detached even when the action throws. Each event raised for the monitored document
 * appends one ADocumentChanges snapshot. GetLongStringFromDocumentChanges then turns every
 * snapshot into added, modified and deleted listings, resolving ids against the document as it
 * stands at formatting time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.Events;
using DorriZo.LanguageResources;
using Autodesk.Revit.DB;

namespace DorriZo.DatabaseObjects.ChangeMonitoring
{
    public class AEChangeMonitoringHandler
    {
        #region Private Fields

        private readonly Document _document;

        /// <summary>
        /// One entry per DocumentChanged event for the monitored document, in the order the events
        /// were raised; emptied at the start of each wrapper run.
        /// </summary>
        private readonly List<ADocumentChanges> _changeMonitoring;

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// Exposes the live list rather than a copy, so it reflects the latest wrapper run and is
        /// cleared by the next one.
        /// </summary>
        public IList<ADocumentChanges> LstDocumentChanges { get => _changeMonitoring; }

        #endregion Public Properties

        #region Public Constructors

        public AEChangeMonitoringHandler(Document document) : base()
        {
            _changeMonitoring = new List<ADocumentChanges>();

            _document = document;
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// Runs the action while recording the changes made to the document.
        /// </summary>
        /// <param name="action"></param>
        public void ChangeMonitoringWrapper(Action action)
        {
            // Clearing first limits the results to this run; records from an earlier run are lost.
            _changeMonitoring.Clear();
            _document.Application.DocumentChanged += Application_DocumentChanged;
            try
            {
                action();
            }
            catch
            {
                throw;
            }
            finally
            {
                // Unsubscribing in finally stops the handler from staying attached and recording
                // changes made outside the action.
                _document.Application.DocumentChanged -= Application_DocumentChanged;
            }
        }

        private void Application_DocumentChanged(object sender, DocumentChangedEventArgs docArgs)
        {
            // The event is raised at application level for any open document, so changes to other
            // documents are ignored.
            if (docArgs.GetDocument().Equals(_document))
            {
                _changeMonitoring.Add(new ADocumentChanges(docArgs.GetAddedElementIds(),
                                                            docArgs.GetDeletedElementIds(),
                                                            docArgs.GetModifiedElementIds(),
                                                            docArgs.GetTransactionNames()));
            }
        }

        public string GetLongStringFromDocumentChanges()
        {
            return string.Join(Environment.NewLine,
                        LstDocumentChanges.Select((a) => GetStringFromDocumentChange(a)));
        }

        /// <param name="documentChanges"></param>
        /// <returns></returns>
        private string GetStringFromDocumentChange(ADocumentChanges documentChanges)
        {
            // Ids are resolved now, not when the event fired; an element deleted since then gives
            // null from GetElement and is left out of the listing.
            List<Element> addedElements = documentChanges.AddedElementIds.Select((a) => _document.GetElement(a)).Where((item) => item != null).ToList();
            List<Element> modifiedElements = documentChanges.ModifiedElementIds.Select((a) => _document.GetElement(a)).Where((item) => item != null).ToList();

            string filePath = string.Format("{0}{1}{2}", "// Added elements ",
                                            Environment.NewLine,
                                            string.Join(Environment.NewLine, addedElements.Select((item) => "   " + GetStringFromChangeElement(item))));

            string filePath2 = string.Format("{0}{1}{2}", "// Modified elements ",
                                                    Environment.NewLine,
                                                    string.Join(Environment.NewLine, modifiedElements.Select((item) => "   " + GetStringFromChangeElement(item))));

            // Deleted elements can't be looked up, so only their integer ids are written;
            // PadRight(3) on an empty string gives the same three-space indent as the other
            // sections.
            string filePath3 = string.Format("{0}{1}{2}", "// Deleted elements ",
                                            Environment.NewLine,
                                            string.Join(Environment.NewLine, documentChanges.DeletedElementIds.Select((item) => string.Empty.PadRight(3) + item.IntegerValue.ToString())));

            // Each section is its header, a newline, then one indented line per element, and a
            // blank line after it; an empty section is just its header. For a single added element
            // with id 5, the added section holds one line of three spaces, then "// 5" padded to
            // 12 columns, then the type and name columns; the modified and deleted headers each
            // follow with nothing under them.
            return filePath + Environment.NewLine + Environment.NewLine + filePath2 + Environment.NewLine + Environment.NewLine + filePath3 + Environment.NewLine + Environment.NewLine;
        }

        /// <param name="item"></param>
        /// <returns></returns>
        private string GetStringFromChangeElement(Element item)
        {
            // Columns are 12, 40 and 40 characters wide by padding only; longer ids, type names or
            // names are not cut and push later columns right.
            return "// " + item.Id.IntegerValue.ToString().PadRight(12)
                + item.GetType().Name.PadRight(40)
                + item.Name.PadRight(40);
        }

        #endregion Private Methods

        /// <summary>
        /// Snapshot of one DocumentChanged event: the id collections and transaction names as the
        /// event args returned them. Setters are private, so values are only set by the
        /// constructor.
        /// </summary>
        public class ADocumentChanges
        {
            #region Public Properties

            private ICollection<ElementId> addedElementIds;

            public ICollection<ElementId> AddedElementIds
            {
                get => addedElementIds;
                private set => addedElementIds = value;
            }

            private ICollection<ElementId> deletedElementIds;

            public ICollection<ElementId> DeletedElementIds
            {
                get => deletedElementIds;
                private set => deletedElementIds = value;
            }

            private ICollection<ElementId> modifiedElementIds;

            public ICollection<ElementId> ModifiedElementIds
            {
                get => modifiedElementIds;
                private set => modifiedElementIds = value;
            }

            private IList<string> transactionNames;

            public IList<string> TransactionNames
            {
                get => transactionNames;
                private set => transactionNames = value;
            }

            #endregion Public Properties

            #region Public Constructors

            /// <param name="added"></param>
            /// <param name="deleted"></param>
            /// <param name="modified"></param>
            /// <param name="transactionNames"></param>
            public ADocumentChanges(ICollection<ElementId> added, ICollection<ElementId> deleted, ICollection<ElementId> modified, IList<string> transactionNames) : base()
            {
                AddedElementIds = added;
                DeletedElementIds = deleted;
                ModifiedElementIds = modified;
                TransactionNames = transactionNames;
            }

            #endregion Public Constructors
        }
    }
}
