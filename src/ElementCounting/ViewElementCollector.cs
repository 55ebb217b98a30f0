/*
 * Lists the elements visible in a Revit view and works around an underlay. When the view has an
 * underlay, it duplicates the view inside a transaction, clears the duplicate's underlay, collects
 * from it and then deletes it. Each public query does the collection and the cleanup in one call,
 * and the finalizer asserts that cleanup took place.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace ElementCounting
{
    public class ViewElementCollector
    {
        private Autodesk.Revit.DB.View _view;
        private bool _isCleanedUp;
        /// <summary>
        /// Nullable so the underlay lookup runs once and is cached for later checks.
        /// </summary>
        private bool? _hasUnderlay;
        private Autodesk.Revit.DB.View _collectorView;

        private Autodesk.Revit.DB.Document Document => _view.Document;

        private bool HasUnderlay
        {
            get
            {
                if (!_hasUnderlay.HasValue)
                {
                    _hasUnderlay = _view.TryGetUnderlay() != ElementId.InvalidElementId;
                }
                return _hasUnderlay.Value;
            }
        }
        public ViewElementCollector(Autodesk.Revit.DB.View view)
        {
            _view = view;
        }

        /// <summary>
        /// Asserts that CleanUp ran. _isCleanedUp starts false, so an instance needs at least one
        /// query call before it is finalized.
        /// </summary>
        ~ViewElementCollector()
        {
            Validation.Assert.True(_isCleanedUp);
        }

        public IEnumerable<Autodesk.Revit.DB.FamilyInstance> GetSprinklers(NewTransaction transaction)
        {
            return GetElements<Autodesk.Revit.DB.FamilyInstance>(transaction).Where((Autodesk.Revit.DB.FamilyInstance item) => SprinklerFamilies.IsSprinklerFamily(item.Symbol));
        }

        public IEnumerable<Autodesk.Revit.DB.FamilyInstance> GetSprinklersIncludingAntiFreeze(NewTransaction transaction)
        {
            return GetElements<Autodesk.Revit.DB.FamilyInstance>(transaction).Where((FamilyInstance item) => SprinklerFamilies.IsSprinklerFamily(item.Symbol) || SprinklerFamilies.IsAntiFreezeSprinklerFamily(item.Symbol));
        }

        /// <summary>
        /// ANDs a class filter for TElement with ModelElementFilter.Instance, so the Cast only sees
        /// TElement instances. The results are copied into a list before CleanUp runs, so the
        /// temporary view can be deleted right after collecting.
        /// </summary>
        public List<TElement> GetElements<TElement>(NewTransaction transaction) where TElement : Element
        {
            ElementFilter filter = new LogicalAndFilter(
                    new ElementClassFilter(typeof(TElement)), ModelElementFilter.Instance
            );
            List<TElement> result = GetCollector(transaction).WherePasses(filter).Cast<TElement>().ToList();
            CleanUp(transaction);
            return result;
        }

        public List<Element> GetAllElements(NewTransaction transaction)
        {
            List<Element> result = GetCollector(transaction).ToList();
            CleanUp(transaction);
            return result;
        }

        private FilteredElementCollector GetCollector(NewTransaction transaction)
        {
            return GetCollectorView(transaction).GetAllVisibleElements();
        }

        /// <summary>
        /// Resolves the collector view once per query. With an underlay it is a duplicate made in a
        /// transaction; otherwise it is the original view itself, which CleanUp must not delete.
        /// </summary>
        private Autodesk.Revit.DB.View GetCollectorView(NewTransaction transaction)
        {
            if (_collectorView == null)
            {
                if (HasUnderlay)
                {
                    TransactionHelper.Do(Document, transaction, CreateViewWithoutUnderlay);
                }
                else
                {
                    _collectorView = _view;
                }
            }
            return _collectorView;
        }
        private void CleanUp(NewTransaction transaction)
        {
            // Deletes only a duplicate. Without an underlay, _collectorView is the original view
            // and is kept for later queries.
            if (HasUnderlay && _collectorView != null)
            {
                TransactionHelper.Do(Document, transaction, DeleteTemporaryView);
            }
            _isCleanedUp = true;
        }

        private void CreateViewWithoutUnderlay()
        {
            _collectorView = (Document.GetElement(_view.Duplicate(ViewDuplicateOption.Duplicate)) as ViewPlan);
            _collectorView.SetUnderlay(ElementId.InvalidElementId);
            // Marks that a temporary view now exists and must be removed before finalization.
            _isCleanedUp = false;
        }

        private void DeleteTemporaryView()
        {
            Document.Delete(_collectorView.Id);
            // Cleared so the next query makes a fresh duplicate instead of using the deleted one.
            _collectorView = null;
        }
    }
}
