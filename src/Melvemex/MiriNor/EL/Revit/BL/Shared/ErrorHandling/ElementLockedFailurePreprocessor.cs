/*
 * Collects Revit failure messages about locked or borrowed elements and can later replay an edit
 * on those elements without keeping any change. Register the preprocessor for a transaction so
 * that each of its failure passes goes through the shared collector. The collector keeps entries
 * from every pass until Clear is called. After the transaction, ShowFailureWithPlaceRequestButton
 * takes the distinct failing element ids and sets a parameter on each element in a test
 * transaction. It maps the outcome to Accept or Decline, and rolls the enclosing group back so
 * that nothing is kept.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Melvemex.MiriNor.Shared.Interface.Platform;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.MiriNor.Shared.Revit.BL.Platform;
using System.Collections.Generic;
using System.Linq;

namespace Melvemex.MiriNor.EL.Revit.BL.Shared.ErrorHandling
{
    public class ElementLockedFailurePreprocessor : IFailuresPreprocessor
    {
        /// <summary>
        /// The same collector instance is shared with whoever later reads or shows the failures, so
        /// entries from all passes end up in one place.
        /// </summary>
        private ElementLockedFailureCollector _collector;

        public ElementLockedFailurePreprocessor(ElementLockedFailureCollector collector)
        {
            ContractCheck.Parameter.IsNotNull(collector);

            _collector = collector;
        }

        public FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor)
        {
            FailureProcessingResult result = FailureProcessingResult.Continue;

            // Passes the collector's verdict through: ProceedWithCommit when Add matched at least
            // one locked-element error, and Continue otherwise.
            if (_collector.Add(failuresAccessor) == FailureProcessingResult.ProceedWithCommit)
            {
                result = FailureProcessingResult.ProceedWithCommit;
            }

            return result;
        }
    }

    public class ElementLockedFailureCollector
    {
        private Document _document;
        /// <summary>
        /// Created lazily; Clear sets it back to null, so the next access starts a fresh, empty
        /// list.
        /// </summary>
        private List<ElementLockedFailure> _lstLockedElementFailures;
        private List<ElementLockedFailure> LstLockedElementFailures
        {
            get
            {
                if (_lstLockedElementFailures == null)
                {
                    _lstLockedElementFailures = new List<ElementLockedFailure>();
                }
                return _lstLockedElementFailures;
            }
        }

        /// <summary>
        /// Reset together with the list in Clear. AsReadOnly wraps the list it was called on, so a
        /// stale wrapper would keep showing the discarded list and miss later additions.
        /// </summary>
        private IReadOnlyCollection<ElementLockedFailure> _lstLockedElementFailuresReadonly;
        public IReadOnlyCollection<ElementLockedFailure> LstLockedElementFailuresReadonly
        {
            get
            {
                if (_lstLockedElementFailuresReadonly == null)
                {
                    _lstLockedElementFailuresReadonly = LstLockedElementFailures.AsReadOnly();
                }
                return _lstLockedElementFailuresReadonly;
            }
        }

        public bool Empty
        {
            get
            {
                // Reading this property creates the list if it is missing. It is true when nothing
                // has been collected since construction or since the last Clear.
                return !LstLockedElementFailures.Any();
            }
        }

        public ElementLockedFailureCollector(Document document)
        {
            _document = document;
        }

        public FailureProcessingResult Add(FailuresAccessor failuresAccessor)
        {
            // Only messages of Error severity whose definition id is one of the three editing
            // failures are kept; warnings and all other errors are ignored.
            var fmas = failuresAccessor.GetFailureMessages(FailureSeverity.Error)
                        .Where(item => new[]
                        {
                            BuiltInFailures.EditingFailures.OwnedByOther,
                            BuiltInFailures.EditingFailures.CannotEditEditingElements,
                            BuiltInFailures.EditingFailures.BorrowElementsAtRisk
                        }.Contains(item.GetFailureDefinitionId())).ToList();

            foreach (var fma in fmas)
            {
                var id = fma.GetFailureDefinitionId();
                var message = fma.GetDescriptionText();
                // Copied with ToList, so each entry holds its own id list apart from the accessor.
                var elementIds = fma.GetFailingElementIds().ToList();

                LstLockedElementFailures.Add(new ElementLockedFailure(id, message, elementIds));
            }

            // For example, a pass with two matching messages adds two entries and returns
            // ProceedWithCommit. A pass with none adds nothing and returns Continue, and entries
            // from earlier passes stay in place.
            if (fmas.Any())
            {
                return FailureProcessingResult.ProceedWithCommit;
            }

            return FailureProcessingResult.Continue;
        }

        public void Clear()
        {
            _lstLockedElementFailures = null;
            _lstLockedElementFailuresReadonly = null;
        }

        public RelinquishRequest ShowFailureWithPlaceRequestButton()
        {
            // Stays Undefined when no failing element ids were collected, so the caller can tell
            // that no edit was attempted.
            RelinquishRequest result = RelinquishRequest.Undefined;

            // Distinct makes an element that fails in several messages get touched once: ids {5,
            // 7} and {7} give [5, 7].
            var elements = LstLockedElementFailures.SelectMany(item => item.ElemendIds).Distinct().ToList();

            if (elements.Any())
            {
                var lstElementsToTouch = elements.Select(_document.GetElement).ToList();

                // The group wraps the test transaction, so the RollBack in finally discards
                // whatever the transaction did, even if an exception is thrown.
                var newTransactionGroup = new TransactionGroup(_document, Resources.ALErrorHandlingSystemLoc.PlaceLibraryRequest);
                newTransactionGroup.Start();

                try
                {
                    // Only a RolledBack status maps to Accept; any other status maps to Decline.
                    result = TransactionHelper.Do(_document, Melvemex.MiriNor.Shared.Revit.BL.General.NewTransaction.Always, () =>
                    {
                        foreach (var element in lstElementsToTouch)
                        {
                            //"Catch Failure?" Workaround - to force RevitAPI to display the edit failure message
                            VerifiableHandler.SetParameter(element, LocalizerKeys.CatchFailure, LocalizerKeys.CatchFailure, Melvemex.MiriNor.Shared.Revit.BL.General.NewTransaction.Never);
                        }
                    }) == TransactionStatus.RolledBack ? RelinquishRequest.Accept : RelinquishRequest.Decline;
                }
                finally
                {
                    newTransactionGroup.RollBack();
                }
            }

            return result;
        }
    }

    /// <summary>
    /// Holds one collected failure message: its definition id, its description text and its failing
    /// element ids, all set once by the constructor.
    /// </summary>
    public class ElementLockedFailure
    {
        private FailureDefinitionId _failureDefinitionId;
        public FailureDefinitionId FailureDefinitionId
        {
            get
            {
                return _failureDefinitionId;
            }
            private set
            {
                _failureDefinitionId = value;
            }
        }

        private string _message;
        public string Message
        {
            get
            {
                return _message;
            }
            private set
            {
                _message = value;
            }
        }

        private ICollection<ElementId> _elemendIds;
        public ICollection<ElementId> ElemendIds
        {
            get
            {
                return _elemendIds;
            }
            private set
            {
                _elemendIds = value;
            }
        }

        public ElementLockedFailure(FailureDefinitionId failureDefinitionId, string message, ICollection<ElementId> elemendIds)
        {
            FailureDefinitionId = failureDefinitionId;
            Message = message;
            ElemendIds = elemendIds;
        }
    }
}
