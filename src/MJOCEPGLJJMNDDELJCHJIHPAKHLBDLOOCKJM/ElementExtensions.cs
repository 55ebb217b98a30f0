/*
 * Extension methods on Revit elements that find an element's tags in a view, its MEP connectors,
 * its level, its parameters and the level views that show it. Level lookup is a chain:
 * GetAssociatedLevel tries the element's LevelId first and, when that yields no Level, falls back
 * through GetScheduleLevel, GetScheduleLevelId and GetScheduleLevelParameter to the
 * SCHEDULE_LEVEL_PARAM value. View selection works in two stages: GetVisibleLevelViews filters the
 * document's views, then FindBestView narrows such candidates by the associated level and by
 * whether a view-scoped collector actually contains the element. Most methods throw
 * ArgumentNullException for a null element. GetTags, GetConnectorManager,
 * GetParameter(BuiltInParameter) and GetInstanceOrTypeParameter return an empty list or null
 * instead.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.MEP.Revit.APIPlatform;
namespace MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM
{
    public static class ElementExtensions
    {
        public static List<IndependentTag> GetTags(this Element element, View view)
        {
            // The list starts empty, so a null element or view gives an empty list, never null.
            List<IndependentTag> result = new List<IndependentTag>();
            if (element != null && view != null)
            {
                // Gets an IIndependentTag implementation for the document's application; the
                // tagged-id lookup below goes through it rather than calling IndependentTag
                // directly.
                IIndependentTag independentTag = PlatformClassLoader<IIndependentTag>.LoadForThisVersion(element.Document.Application);
                // Scans every IndependentTag in the view and keeps a tag if any of its tagged
                // local ids equals this element's id, so a tag on several elements still counts.
                result = ViewElements.OfClass<IndependentTag>(view).Where((IndependentTag item) => independentTag.GetTaggedLocalElementIds(item).Contains(element.Id)).ToList();
            }
            return result;
        }

        public static ConnectorManager GetConnectorManager(this Element element)
        {
            if (element == null)
            {
                return null;
            }
            ConnectorManager result = null;
            // Any exception while reading MEPModel or ConnectorManager is swallowed and gives
            // null, as do elements that are neither a FamilyInstance nor an MEPCurve.
            try
            {
                FamilyInstance familyInstance = element as FamilyInstance;
                if (familyInstance != null)
                {
                    result = familyInstance.MEPModel.ConnectorManager;
                }
                else
                {
                    MEPCurve mEPCurve = element as MEPCurve;
                    if (mEPCurve != null)
                    {
                        result = mEPCurve.ConnectorManager;
                    }
                }
            }
            catch
            {
            }
            return result;
        }

        public static Connector GetConnectorAt(this Element element, XYZ point)
        {
            // Connectors are matched by IsAlmostEqualTo, which compares within Revit's tolerance,
            // not exactly; the first match wins and no match gives null.
            return element.GetConnectorManager().Connectors.Cast<Connector>().FirstOrDefault((Connector connector) => connector.Origin.IsAlmostEqualTo(point));
        }

        public static Level GetLevel(this Element element)
        {
            if (element == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(197734));
            }
            // When LevelId doesn't resolve to a Level, the cast gives null, and GetAssociatedLevel
            // takes that as its cue to use the schedule level.
            return element.Document.GetElement(element.LevelId) as Level;
        }

        public static Level GetAssociatedLevel(this Element element)
        {
            if (element == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(197734));
            }
            // The element's own level takes precedence; the schedule-level parameter is read only
            // when this returns null.
            Level level = element.GetLevel();
            if (level == null)
            {
                level = element.GetScheduleLevel();
            }
            return level;
        }

        public static Parameter GetParameter(this Element element, BuiltInParameter parameterId)
        {
            Parameter result = null;
            if (element != null)
            {
                result = element.get_Parameter(parameterId);
            }
            return result;
        }

        public static Parameter GetParameter(this Element element, Parameters.SharedParameterDefinition definition)
        {
            if (element == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(197734));
            }
            if (definition == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(204322));
            }
            // The lookup uses the shared parameter's GUID, so another parameter with the same name
            // can't be picked up by mistake.
            return element.get_Parameter(definition.Guid);
        }

        public static Parameter GetInstanceOrTypeParameter(this Element element, Guid guid)
        {
            // An instance parameter wins; the type's value from FamilyInstance.Symbol is read only
            // when the instance has none, and other element kinds without it give null.
            Parameter parameter = element?.get_Parameter(guid);
            if (parameter != null)
            {
                return parameter;
            }
            return (element as FamilyInstance)?.Symbol.get_Parameter(guid);
        }

        public static Parameter GetInstanceOrTypeParameter(this Element element, string name)
        {
            // A null, empty or whitespace name returns null before any lookup is made.
            if (string.IsNullOrWhiteSpace(name))
            {
                return null;
            }
            Parameter parameter = element?.LookupParameter(name);
            if (parameter != null)
            {
                return parameter;
            }
            return (element as FamilyInstance)?.Symbol.LookupParameter(name);
        }

        public static Level GetScheduleLevel(this Element element)
        {
            if (element == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(197734));
            }
            Level result = null;
            ElementId elementId = element.GetScheduleLevelId();
            if (elementId != null)
            {
                result = (element.Document.GetElement(elementId) as Level);
            }
            return result;
        }

        public static ElementId GetScheduleLevelId(this Element element)
        {
            if (element == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(197734));
            }
            ElementId result = null;
            Parameter parameter = element.GetScheduleLevelParameter();
            // Only an ElementId-stored value is read; a missing parameter or other storage type
            // gives null, which GetScheduleLevel passes on as no level.
            if (parameter != null && parameter.StorageType == StorageType.ElementId)
            {
                result = parameter.AsElementId();
            }
            return result;
        }

        public static IEnumerable<View> GetVisibleLevelViews(this Element element, ViewType[] viewTypes)
        {
            if (element == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(197734));
            }
            if (viewTypes == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(260964));
            }
            // Kept views must have a GenLevel, not be templates, have a view discipline, be of a
            // requested type and not hide the element; the filter is lazy and reruns on every
            // enumeration.
            return DocumentLookups.GetElements<View>(element.Document).Where((View item) => item.GenLevel != null && !item.IsTemplate && item.HasViewDiscipline() && viewTypes.Contains(item.ViewType) && !ElementExtensions.IsHiddenInView(element, item));
        }

        public static bool IsHiddenInView(this Element element, View view)
        {
            if (element == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(197734));
            }
            // The element counts as hidden if it is hidden itself or if its category is hidden in
            // the view.
            return element.IsHidden(view) || CategoryVisibility.IsCategoryHidden(element.Category, view);
        }

        public static LocationPoint GetLocationPoint(this Element element)
        {
            if (element == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(197734));
            }
            // Elements whose Location is not a LocationPoint, such as curve-based ones, give null
            // through the as-cast.
            return element.Location as LocationPoint;
        }

        private static Parameter GetScheduleLevelParameter(this Element element)
        {
            // Goes through the null-tolerant GetParameter overload, so a missing parameter reaches
            // callers as null.
            return element.GetParameter(BuiltInParameter.SCHEDULE_LEVEL_PARAM);
        }

        private static View FindBestView(this Element element, IEnumerable<View> views)
        {
            if (views == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(260986));
            }
            // Materialising once means Count and the loops below don't re-evaluate a lazy source
            // such as GetVisibleLevelViews.
            IEnumerable<View> candidates = views.ToList();
            // The default is the first candidate, so one candidate is returned as is and an empty
            // input gives null.
            View view = candidates.FirstOrDefault();
            if (candidates.Count() > 1)
            {
                List<View> levelViews = new List<View>();
                Level level = element.GetAssociatedLevel();
                if (level != null)
                {
                    foreach (View item in candidates)
                    {
                        if (item.GenLevel.Id == level.Id)
                        {
                            levelViews.Add(item);
                        }
                    }
                }
                // With exactly one view on the element's level, that view is chosen. Example:
                // three candidates with one on level L for an element on L gives that one.
                if (levelViews.Count == 1)
                {
                    view = levelViews[0];
                }
                // Among several level views, the first whose view-scoped collector contains the
                // element overrides the default; if none does, the earlier choice stands.
                foreach (View levelView in levelViews)
                {
                    // A FilteredElementCollector built with a view id yields only elements visible
                    // in that view, and Any stops at the first id match.
                    if (new FilteredElementCollector(element.Document, levelView.Id).Any((Element item) => item.Id.Equals(element.Id)))
                    {
                        view = levelView;
                        break;
                    }
                }
            }
            return view;
        }
    }
}
