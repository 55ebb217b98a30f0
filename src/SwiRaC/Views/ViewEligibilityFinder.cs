/*
 * Ranks the floor and ceiling plan views of a Revit document by how well they show a given set of
 * elements, and picks the best one. The finder collects the candidate views once, on first use,
 * and wraps each one in an object that caches its visible element ids and its category visibility.
 * Each call pairs every element with every cached view wrapper. Each pair gets a small score, a
 * view's total is the sum over all elements, and views are sorted by that total. Because the view
 * list and the per-view caches are kept for the finder's lifetime, document changes made after the
 * first call are not seen by that finder.
 */
using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SwiRaC.Views
{
    public class ViewEligibilityFinder
    {
        private Autodesk.Revit.DB.Document document;
        /// <summary>
        /// When null, views are not filtered by discipline and no view earns the discipline bonus.
        /// </summary>
        private System.Nullable<Autodesk.Revit.DB.UnitGroup> preferredDiscipline;
        private System.Collections.Generic.List<Autodesk.Revit.DB.ViewType> viewTypes;
        private System.Collections.Generic.List<Autodesk.Revit.DB.View> views;
        private System.Collections.Generic.List<ViewEligibilityFinder.ViewWithVisibleElements> viewsWithVisibleElements;
        private System.Collections.Generic.List<Autodesk.Revit.DB.ViewType> LstViewTypes
        {
            get
            {
                if (viewTypes == null)
                {
                    // Only floor plans and ceiling plans are candidates; other view types never
                    // enter the ranking.
                    viewTypes = new System.Collections.Generic.List<Autodesk.Revit.DB.ViewType>()
                    {
                        Autodesk.Revit.DB.ViewType.FloorPlan,
                        Autodesk.Revit.DB.ViewType.CeilingPlan
                    };
                }
                return viewTypes;
            }
        }
        private System.Collections.Generic.List<Autodesk.Revit.DB.View> LstViews
        {
            get
            {
                if (views == null)
                {
                    // Keeps non-template views of the listed types that have a GenLevel, which
                    // IsSameLevel later dereferences without a null check. When a discipline is
                    // given, a view must also pass HasDiscipline for it.
                    views = document.GetElements<Autodesk.Revit.DB.View>().Where<Autodesk.Revit.DB.View>((Autodesk.Revit.DB.View a) => !a.IsTemplate && a.GenLevel != null && LstViewTypes.Contains(a.ViewType) && (!preferredDiscipline.HasValue || a.HasDiscipline(preferredDiscipline.Value))).ToList<Autodesk.Revit.DB.View>();
                    // This sequence is lazy and reads the first filtered list. The filter on the
                    // next line runs it again for every candidate view.
                    System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.ElementId> dependentViewIds = views.SelectMany<Autodesk.Revit.DB.View, Autodesk.Revit.DB.ElementId>((Autodesk.Revit.DB.View item) => item.GetDependentViewIds());
                    // Drops any candidate whose id appears among the dependent view ids of the
                    // candidates, so a dependent view and its parent are not both ranked.
                    views = views.Where<Autodesk.Revit.DB.View>((Autodesk.Revit.DB.View a) => !System.Linq.Enumerable.Any(dependentViewIds, new System.Func<Autodesk.Revit.DB.ElementId, bool>((Autodesk.Revit.DB.ElementId id) => a.Id == id))).ToList<Autodesk.Revit.DB.View>();
                }
                return views;
            }
        }
        private System.Collections.Generic.List<ViewEligibilityFinder.ViewWithVisibleElements> LstViewsWithVisibleElements
        {
            get
            {
                if (viewsWithVisibleElements == null)
                {
                    // One wrapper per view. Its visible-element set and category cache are then
                    // reused for every element and for every later call on this finder.
                    viewsWithVisibleElements = LstViews.Select<Autodesk.Revit.DB.View, ViewEligibilityFinder.ViewWithVisibleElements>((Autodesk.Revit.DB.View a) => new ViewEligibilityFinder.ViewWithVisibleElements(a, preferredDiscipline)).ToList<ViewEligibilityFinder.ViewWithVisibleElements>();
                }
                return viewsWithVisibleElements;
            }
        }
        public ViewEligibilityFinder(Autodesk.Revit.DB.Document a, System.Nullable<Autodesk.Revit.DB.UnitGroup> b)
        {
            document = a;
            preferredDiscipline = b;
        }
        /// <summary>
        /// Builds the element wrappers once per call, so each element's level id is read once even
        /// though the element is paired with every view. Each view then gets one
        /// ElementViewVisibility per element. LINQ ordering is stable, so views with equal totals
        /// keep their order from the view list. With no elements every total is 0; with no
        /// candidate views the list is empty.
        /// </summary>
        private System.Collections.Generic.List<ViewEligibilityFinder.ViewEligibility> GetViewEligibilities(System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.Element> a)
        {
            // Create list ElementWithLevelId
            System.Collections.Generic.List<ViewEligibilityFinder.ElementWithLevelId> elementsWithLevelId = a.Select<Autodesk.Revit.DB.Element, ViewEligibilityFinder.ElementWithLevelId>((Autodesk.Revit.DB.Element item) => new ViewEligibilityFinder.ElementWithLevelId(item)).ToList<ViewEligibilityFinder.ElementWithLevelId>();
            // Score every view for the elements and return them ordered descending
            return LstViewsWithVisibleElements.Select<ViewEligibilityFinder.ViewWithVisibleElements, ViewEligibilityFinder.ViewEligibility>((ViewEligibilityFinder.ViewWithVisibleElements viewWithVisibleElements) => new ViewEligibilityFinder.ViewEligibility(viewWithVisibleElements.View, elementsWithLevelId.Select<ViewEligibilityFinder.ElementWithLevelId, ViewEligibilityFinder.ElementViewVisibility>((ViewEligibilityFinder.ElementWithLevelId item) => new ViewEligibilityFinder.ElementViewVisibility(item, viewWithVisibleElements)).ToList<ViewEligibilityFinder.ElementViewVisibility>())).OrderByDescending<ViewEligibilityFinder.ViewEligibility, int>((ViewEligibilityFinder.ViewEligibility item) => item.EligibilityScore).ToList<ViewEligibilityFinder.ViewEligibility>();
        }
        public ViewEligibilityFinder.ViewEligibility GetMostEligibleView(System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.Element> a)
        {
            // Null when no view passed the filters.
            ViewEligibilityFinder.ViewEligibility result = this.GetViewEligibilities(a).FirstOrDefault<ViewEligibilityFinder.ViewEligibility>();
            return result;
        }
        /// <summary>
        /// The third argument c is a ratio. The view given as the second argument wins only if its
        /// score is strictly greater than the top score times c.
        /// </summary>
        public ViewEligibilityFinder.ViewEligibility GetMostEligibleView(System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.Element> a, Autodesk.Revit.DB.View b, double c)
        {
            List<ViewEligibilityFinder.ViewEligibility> viewEligibilities = this.GetViewEligibilities(a);
            ViewEligibilityFinder.ViewEligibility mostEligible = viewEligibilities.FirstOrDefault<ViewEligibilityFinder.ViewEligibility>();
            // The given view is found among the ranked results with ViewEqualityComparer.Instance.
            // If it is not a candidate, for example because it is a section or a dependent view,
            // this is null and the top view is returned.
            ViewEligibilityFinder.ViewEligibility preferredViewEligibility = viewEligibilities.FirstOrDefault<ViewEligibilityFinder.ViewEligibility>((ViewEligibilityFinder.ViewEligibility item) => ViewEqualityComparer.Instance.Equals(item.View, b));
            // Worked case: top score 20 and c = 0.8 give a threshold of 16. A preferred score of
            // 17 returns the preferred view, while 16 returns the top view. When the list is empty
            // both values are null and null is returned.
            if (preferredViewEligibility == null || !(preferredViewEligibility.EligibilityScore > mostEligible.EligibilityScore * c))
            {
                return mostEligible;
            }
            else
            {
                return preferredViewEligibility;
            }
        }
        public class ElementWithLevelId // Combined Class to save the element and the LevelId
        {
            private Autodesk.Revit.DB.Element element;
            private Autodesk.Revit.DB.ElementId levelId;
            public Autodesk.Revit.DB.Element Element
            {
                get
                {
                    return element;
                }
                private set
                {
                    element = value;
                }
            }
            public Autodesk.Revit.DB.ElementId LevelId
            {
                get
                {
                    // The level id is computed on first access and cached. A null result is not
                    // cached, so that lookup is repeated on the next access.
                    if (levelId == null)
                    {
                        levelId = Element.GetLevelIdOrScheduleLevelId();
                    }
                    return levelId;
                }
            }
            public ElementWithLevelId(Autodesk.Revit.DB.Element a)
            {
                Element = a;
            }
        }
        public class ViewWithVisibleElements // Is needed to determine the ViewEligibility
        {
            private Autodesk.Revit.DB.View view;
            private System.Nullable<Autodesk.Revit.DB.UnitGroup> unitGroupPreferedDiscipline;
            private System.Collections.Generic.HashSet<int> visibleElementIds;
            private ViewEligibilityFinder.CategoryHiddenCache categoryHiddenCache;
            private System.Nullable<int> eligibilityScore;
            public Autodesk.Revit.DB.View View
            {
                get
                {
                    return view;
                }
                private set
                {
                    view = value;
                }
            }
            public System.Nullable<Autodesk.Revit.DB.UnitGroup> UnitGroupPreferedDiscipline
            {
                get
                {
                    return unitGroupPreferedDiscipline;
                }
                private set
                {
                    unitGroupPreferedDiscipline = value;
                }
            }
            /// <summary>
            /// Ids are stored as IntegerValue ints, so a membership test per element is a hash
            /// lookup instead of a scan of the view's elements.
            /// </summary>
            public System.Collections.Generic.HashSet<int> HashSetVisibleElementIds
            {
                get
                {
                    if (visibleElementIds == null)
                    {
                        // Filled once per view on first access, then shared by every element
                        // paired with this view.
                        System.Collections.Generic.IEnumerable<int> a = Enumerable.Select<Element, int>(Enumerable.Cast<Element>(View.GetAllVisibleElements()), (Element item) => item.Id.IntegerValue);
                        visibleElementIds = new HashSet<int>(a);
                    }
                    return visibleElementIds;
                }
            }
            public ViewEligibilityFinder.CategoryHiddenCache ViewCategoryIsHiddenCache
            {
                get
                {
                    if (categoryHiddenCache == null)
                    {
                        categoryHiddenCache = new ViewEligibilityFinder.CategoryHiddenCache(View);
                    }
                    return categoryHiddenCache;
                }
            }
            /// <summary>
            /// A view-level bonus of 1 when a discipline was given and the view passes
            /// HasOnlyDiscipline, otherwise 0. It is added into each element's score, so a view's
            /// total gains it once per element.
            /// </summary>
            public int EligibilityScore
            {
                get
                {
                    if (!eligibilityScore.HasValue)
                    {
                        eligibilityScore = new System.Nullable<int>(UnitGroupPreferedDiscipline.HasValue && View.HasOnlyDiscipline(UnitGroupPreferedDiscipline.Value) ? 1 : 0);
                    }
                    return eligibilityScore.Value;
                }
            }
            public ViewWithVisibleElements(Autodesk.Revit.DB.View a, System.Nullable<Autodesk.Revit.DB.UnitGroup> b)
            {
                View = a;
                UnitGroupPreferedDiscipline = b;
            }
        }
        /// <summary>
        /// Scores one element against one view. Each partial result is computed on first read and
        /// then cached.
        /// </summary>
        public class ElementViewVisibility
        {
            private ViewEligibilityFinder.ElementWithLevelId elementWithLevelId;
            private ViewEligibilityFinder.ViewWithVisibleElements viewWithVisibleElements;
            private System.Nullable<bool> isVisibleAccordingFilteredElementCollector;
            private System.Nullable<bool> isHidden;
            private System.Nullable<bool> isSameLevel;
            private System.Nullable<int> eligibilityScore;
            public ViewEligibilityFinder.ElementWithLevelId ElementWithLevelId
            {
                get
                {
                    return elementWithLevelId;
                }
                private set
                {
                    elementWithLevelId = value;
                }
            }
            public ViewEligibilityFinder.ViewWithVisibleElements ViewWithVisibleElements
            {
                get
                {
                    return viewWithVisibleElements;
                }
                private set
                {
                    viewWithVisibleElements = value;
                }
            }
            public bool IsVisibleAccordingFilteredElementCollector
            {
                get
                {
                    if (!isVisibleAccordingFilteredElementCollector.HasValue)
                    {
                        // The element counts as visible when its id is in the view's precomputed
                        // visible set.
                        isVisibleAccordingFilteredElementCollector = new System.Nullable<bool>(ViewWithVisibleElements.HashSetVisibleElementIds.Contains(ElementWithLevelId.Element.Id.IntegerValue));
                    }
                    return isVisibleAccordingFilteredElementCollector.Value;
                }
            }
            public bool IsHidden
            {
                get
                {
                    if (!isHidden.HasValue)
                    {
                        // The element counts as hidden if it is hidden in the view itself or if
                        // its category is hidden there. The category check runs only when the
                        // element itself is not hidden, and it goes through the view's shared
                        // cache.
                        isHidden = new System.Nullable<bool>(ElementWithLevelId.Element.IsHidden(ViewWithVisibleElements.View) || ViewWithVisibleElements.ViewCategoryIsHiddenCache.IsHidden(ElementWithLevelId.Element.Category));
                    }
                    return isHidden.Value;
                }
            }
            public bool IsSameLevel
            {
                get
                {
                    if (!isSameLevel.HasValue)
                    {
                        // The element's level is compared with the view's associated level.
                        // GenLevel is never null here because the view list excludes views without
                        // one.
                        isSameLevel = new System.Nullable<bool>(ElementWithLevelId.LevelId == ViewWithVisibleElements.View.GenLevel.Id);
                    }
                    return isSameLevel.Value;
                }
            }
            public int EligibilityScore
            {
                get
                {
                    if (!eligibilityScore.HasValue)
                    {
                        unchecked
                        {
                            // Visible gives 4, not hidden gives 1, same level gives 1, and the
                            // view bonus adds 0 or 1, so the range is 0 to 7. Worked case:
                            // visible, not hidden, on another level, with bonus 1 gives 1 + 4 + 1
                            // + 0 = 6.
                            eligibilityScore = new System.Nullable<int>(ViewWithVisibleElements.EligibilityScore + (IsVisibleAccordingFilteredElementCollector ? 4 : 0) + (IsHidden ? 0 : 1) + (IsSameLevel ? 1 : 0));
                        }
                    }
                    return eligibilityScore.Value;
                }
            }
            public ElementViewVisibility(ViewEligibilityFinder.ElementWithLevelId a, ViewEligibilityFinder.ViewWithVisibleElements b)
            {
                ElementWithLevelId = a;
                ViewWithVisibleElements = b;
            }
        }
        /// <summary>
        /// Holds one view and its per-element scores. Its total drives the ordering in
        /// GetViewEligibilities.
        /// </summary>
        public class ViewEligibility
        {
            private Autodesk.Revit.DB.View view;
            private System.Collections.Generic.List<ViewEligibilityFinder.ElementViewVisibility> elementViewVisibilities;
            private System.Nullable<int> eligibilityScore;
            public Autodesk.Revit.DB.View View
            {
                get
                {
                    return view;
                }
                private set
                {
                    view = value;
                }
            }
            public System.Collections.Generic.List<ViewEligibilityFinder.ElementViewVisibility> LstElementViewVisibility
            {
                get
                {
                    return elementViewVisibilities;
                }
                private set
                {
                    elementViewVisibilities = value;
                }
            }
            public int EligibilityScore
            {
                get
                {
                    if (!eligibilityScore.HasValue)
                    {
                        // The total is the plain sum of the element scores: elements scoring 6, 7
                        // and 0 give 13, and an empty list gives 0. It is cached on the first
                        // read, so changes to the list made afterwards do not change it.
                        eligibilityScore = new System.Nullable<int>(LstElementViewVisibility.Aggregate<ViewEligibilityFinder.ElementViewVisibility, int>(0, (int accumulated, ViewEligibilityFinder.ElementViewVisibility item) => accumulated = accumulated + item.EligibilityScore));
                    }
                    return eligibilityScore.Value;
                }
            }
            public ViewEligibility(Autodesk.Revit.DB.View a, System.Collections.Generic.List<ViewEligibilityFinder.ElementViewVisibility> b)
            {
                View = a;
                LstElementViewVisibility = b;
            }
        }
        /// <summary>
        /// Remembers, for one view, whether each category is hidden, so the view is asked about a
        /// category at most once however many elements share it.
        /// </summary>
        public class CategoryHiddenCache
        {
            private Autodesk.Revit.DB.View view;
            private System.Collections.Generic.Dictionary<Autodesk.Revit.DB.BuiltInCategory, bool> isHiddenPerCategory;
            private System.Collections.Generic.Dictionary<Autodesk.Revit.DB.BuiltInCategory, bool> DictionaryisHiddenPerCategory
            {
                get
                {
                    if (isHiddenPerCategory == null)
                    {
                        isHiddenPerCategory = new System.Collections.Generic.Dictionary<Autodesk.Revit.DB.BuiltInCategory, bool>();
                    }
                    return isHiddenPerCategory;
                }
            }
            public CategoryHiddenCache(Autodesk.Revit.DB.View a)
            {
                view = a;
            }
            public bool IsHidden(Autodesk.Revit.DB.Category a)
            {
                bool isHidden = false;
                Autodesk.Revit.DB.BuiltInCategory builtInCategory = a.GetBuiltInCategory(); // Saver use BuiltInCategory AND categories can have same name so dictionary is better
                // On a miss the view is asked and the answer is stored. Later calls for any
                // category with the same BuiltInCategory value return that same stored answer.
                if (!DictionaryisHiddenPerCategory.TryGetValue(builtInCategory, out isHidden))
                {
                    isHidden = a.IsHidden(view);
                    DictionaryisHiddenPerCategory.Add(builtInCategory, isHidden);
                }
                return isHidden;
            }
        }
    }
}
