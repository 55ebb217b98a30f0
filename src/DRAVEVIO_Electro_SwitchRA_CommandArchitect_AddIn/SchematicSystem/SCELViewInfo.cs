/*
 * Caches, per view, wrapped independent tags grouped by the id of the element each tag labels, so
 * an element's tags can be found without scanning the view again. The tag map is built lazily on
 * first use from the tags owned by ViewDependee. After that, Add and Remove keep the map in step,
 * and GetSCELIndependentTagsFromElement drops tags whose Revit objects are no longer valid.
 */
using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Base.BL.System;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using SCELIndependentTag = FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.ScElIndependentTag;
using System.Collections.Generic;
using System.Linq;

namespace DRAVEVIO_Electro_SwitchRA_CommandArchitect_AddIn.SchematicSystem
{
    public class SCELViewInfo
    {
        private readonly View viewAPI;
        /// <summary>
        /// Filled on the first read of ViewDependee; a null result is not cached, so the lookup
        /// runs again on the next read.
        /// </summary>
        private View viewDependee;
        /// <summary>
        /// Keyed by TaggedLocalElementId; null until DictionarySCELIndependentTags is first read.
        /// </summary>
        private Dictionary<ElementId, List<SCELIndependentTag>> dictionarySCELIndependentTags;
        public View View
        {
            get { return viewAPI; }
        }

        public View ViewDependee
        {
            get
            {
                if (viewDependee == null)
                {
                    viewDependee = viewAPI.GetDependentElement();
                }
                return viewDependee;
            }
        }

        private Dictionary<ElementId, List<SCELIndependentTag>> DictionarySCELIndependentTags
        {
            get
            {
                if (dictionarySCELIndependentTags == null)
                {
                    dictionarySCELIndependentTags = new Dictionary<ElementId, List<SCELIndependentTag>>();

                    // GroupBy yields distinct keys, so the Add below never meets a duplicate key.
                    foreach (var grp in ViewDependee
                                                .GetOwnedElements<IndependentTag>()
                                                .Select((IndependentTag) => Select(IndependentTag))
                                                .ToList()
                                                .GroupBy(item => item.IndependentTag.TaggedLocalElementId))
                    {
                        dictionarySCELIndependentTags.Add(grp.Key, grp.ToList());
                    }
                }

                return dictionarySCELIndependentTags;
            }
        }

        public SCELViewInfo(View viewAPI)
        {
            this.viewAPI = viewAPI;
        }

        public void Remove(SCELIndependentTag scElIndependentTag)
        {
            // A tag whose element has no entry is ignored; otherwise List.Remove drops the first
            // matching item.
            if (DictionarySCELIndependentTags.TryGetValue(scElIndependentTag.IndependentTag.TaggedLocalElementId,
                    out var ls))
                ls.Remove(scElIndependentTag);
        }

        public void Add(SCELIndependentTag scElIndependentTag)
        {
            // Goes through the lazy property, so an Add before any lookup first loads the tags
            // already in the view.
            DictionarySCELIndependentTags
                .G__GetOrAdd(scElIndependentTag.IndependentTag.TaggedLocalElementId)
                .Add(scElIndependentTag);
        }

        public List<SCELIndependentTag> GetSCELIndependentTagsFromElement(Element element)
        {
            element.SS_ArgumentNotNull(nameof(element));

            if (DictionarySCELIndependentTags.TryGetValue(element.Id, out var ls))
            {
                // Pruning replaces the cached list, so invalid tags are dropped once; when none
                // are invalid, the cached list itself is returned, and a caller that changes it
                // changes the cache.
                if (ls.Any(item => !item.IndependentTag.IsValidObject))
                {
                    ls = ls.Where(item => item.IndependentTag.IsValidObject).ToList();
                    DictionarySCELIndependentTags[element.Id] = ls;
                }
            }
            else
            {
                // A missing element gets a fresh empty list that is not stored in the map.
                ls = new List<SCELIndependentTag>();
            }
            return ls;
        }

        private SCELIndependentTag Select(IndependentTag independentTag)
        {
            return new SCELIndependentTag(independentTag, ViewDependee);
        }
    }
}
