/*
 * Finds the other switch ranges in the document that match a given one. GetMatchingFamilyInstances
 * builds a SwitchFrame for the given range's frame instance and keeps every other family instance
 * whose own SwitchFrame that frame matches. GetRelatedElements then loads the sub-components of
 * each such instance through the model reader. It keeps those that AreEqual judges equal to the
 * given range by comparing covers, inserts and junction boxes.
 */
using Autodesk.Revit.DB;
using System;
using System.Linq;
using System.Collections.Generic;

namespace HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE
{
    public class RelatedSwitchRangeFinder : IRelatedElementFinder
    {
        #region Declarations

        private readonly Document document;

        private readonly ISwitchRangeModelReader modelReader;

        private readonly ISwitchRangeLinkReader linkReader;
        private readonly IRangeBoxGeometry rangeBoxGeometry;

        #endregion
        #region Constructors
        public RelatedSwitchRangeFinder(
            Document document,
            ISwitchRangeModelReader modelReader,
            ISwitchRangeLinkReader linkReader,
            IRangeBoxGeometry rangeBoxGeometry)
        {
            this.document = document ?? throw new ArgumentNullException(nameof(document));
            this.modelReader = modelReader ?? throw new ArgumentNullException(nameof(modelReader));
            this.linkReader = linkReader ?? throw new ArgumentNullException(nameof(linkReader));
            this.rangeBoxGeometry = rangeBoxGeometry ?? throw new ArgumentNullException(nameof(rangeBoxGeometry));
        }

        #endregion
        #region Public methods

        public List<EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchRangeSubComponents> GetRelatedElements(
            EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchRangeSubComponents switchRange)
        {
            if (switchRange == null)
            {
                throw new ArgumentNullException(nameof(switchRange));
            }

            // The list stays empty, never null, when no instance matches.
            var result = new List<EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchRangeSubComponents>(0);

            foreach (var item in GetMatchingFamilyInstances(switchRange.FrameFamilyInstance.FamilyInstance))
            {
                try
                {
                    var candidate = modelReader.LoadSubComponents(item);

                    if (AreEqual(switchRange, candidate))
                    {
                        result.Add(candidate);
                    }
                }
                catch (FHBIMKPIINIIABMLIGBBMMDGFBJPGJABFIFC.MessageCodeException exception)
                {
                    // A load failing with this one message code skips that instance. Any other
                    // message code is rethrown and aborts the whole search.
                    if (exception.MessageCode != 1397883045)
                    {
                        throw;
                    }
                }
            }

            return result;
        }

        private IEnumerable<FamilyInstance> GetMatchingFamilyInstances(FamilyInstance familyInstance)
        {
            var frame = new EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchFrame(
                familyInstance, 
                linkReader,
                rangeBoxGeometry);

            // Every family instance in the document is scanned, and the given instance is excluded
            // by comparing integer ids. Matches is always called on the given range's frame with
            // the candidate's frame as argument. ToList builds all frames and evaluates every
            // match before the caller starts loading sub-components.
            return new FilteredElementCollector(document)
                .WherePasses(new ElementClassFilter(typeof(FamilyInstance)))
                .Cast<FamilyInstance>()
                .Where(item =>
                    item.Id.IntegerValue != familyInstance.Id.IntegerValue &&
                    frame.Matches(
                        new EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchFrame(
                            item, linkReader,
                            rangeBoxGeometry)))
                .ToList();
        }

        /// <summary>
        /// Two ranges are equal only when all three lists have equal counts and each item matches
        /// the one at the same index, so order matters. For example, covers [A, B] against [B, A]
        /// are compared as A with B and B with A. The count checks run first so the index loops
        /// never read past the shorter list.
        /// </summary>
        private bool AreEqual(
            EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchRangeSubComponents first,
            EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchRangeSubComponents second)
        {
            if (first.CoverFamilyInstances.Count != second.CoverFamilyInstances.Count)
            {
                return false;
            }

            if (first.InsertFamilyInstances.Count != second.InsertFamilyInstances.Count)
            {
                return false;
            }

            if (first.JunctionBoxFamilyInstances.Count != second.JunctionBoxFamilyInstances.Count)
            {
                return false;
            }

            // At each index, Matches is called on the first range's item with the second range's
            // item as argument. The first mismatch returns false without checking the remaining
            // lists.
            for (var i = 0; i < first.CoverFamilyInstances.Count; i++)
            {
                var firstItem = first.CoverFamilyInstances[i];
                var secondItem = second.CoverFamilyInstances[i];

                if (!firstItem.Matches(secondItem))
                {
                    return false;
                }
            }

            for (var i = 0; i < first.InsertFamilyInstances.Count; i++)
            {
                var firstItem = first.InsertFamilyInstances[i];
                var secondItem = second.InsertFamilyInstances[i];

                if (!firstItem.Matches(secondItem))
                {
                    return false;
                }
            }

            for (var i = 0; i < first.JunctionBoxFamilyInstances.Count; i++)
            {
                var firstItem = first.JunctionBoxFamilyInstances[i];
                var secondItem = second.JunctionBoxFamilyInstances[i];

                if (!firstItem.Matches(secondItem))
                {
                    return false;
                }
            }

            return true;
        }

        #endregion

    }
}
