/*
 * Builds and caches a feeding hierarchy of electrical panels. Starting from the panels given to
 * the constructor, it follows each panel's power circuits to the distribution boards they supply,
 * recursively, and keeps one parent-with-children entry per panel found. The public properties
 * derive their lists from that entry list on first access and keep them afterwards: discovery
 * order, top-down feeding order, its reverse, and the panels that no other panel feeds.
 */
namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED {
    using System.Collections.Generic;
    using Autodesk.Revit.DB;
    using Autodesk.Revit.DB.Electrical;
    using System.Linq;
    using Melvemex.MiriNor.Shared.Revit.BL.General;

    public class PanelHierarchy {

        #region Variablen, Properties

        /// <summary>
        /// Panels passed to the constructor, read only when the entry list is first built; panels
        /// reached through circuits are added beyond these.
        /// </summary>
        private readonly List<FamilyInstance> _panels;
        /// <summary>
        /// One entry per panel in discovery order, each holding the distribution boards that panel
        /// directly supplies.
        /// </summary>
        private List<ParentWithChildren<FamilyInstance, FamilyInstance>> _lstPanelsWithSubPanels;
        private List<ParentWithChildren<FamilyInstance, FamilyInstance>> _lstPanelsWithChildrenOrderedTopDown;
        private List<FamilyInstance> _lstPanels;
        private List<FamilyInstance> _lstPanelsOrderedTopDown;
        private List<FamilyInstance> _lstPanelsOrderedBottomUp;
        private List<FamilyInstance> _lstMainPanels;

        private List<ParentWithChildren<FamilyInstance, FamilyInstance>> LstPanelsWithSubPanels {
            get {
                if (_lstPanelsWithSubPanels == null) {
                    // Assigned before the recursive collection because that collection checks this
                    // same list to skip panels it already holds.
                    _lstPanelsWithSubPanels = [];
                    // Example: A feeds B and B feeds C, input [C, A]; C is added, then A, then B
                    // via A, and C is skipped on the second visit, giving [C, A, B].
                    CollectPanelsWithChildren(_lstPanelsWithSubPanels, _panels);
                }

                return _lstPanelsWithSubPanels;
            }
        }

        private List<ParentWithChildren<FamilyInstance, FamilyInstance>> LstPanelsWithChildrenOrderedTopDown {
            get {
                if (_lstPanelsWithChildrenOrderedTopDown == null) {
                    _lstPanelsWithChildrenOrderedTopDown = [];

                    // Works on a copy so removing placed entries leaves the cached entry list
                    // untouched.
                    var cpy = LstPanelsWithSubPanels.ToList();

                    // Each pass adds the panels fed by something already placed, so a panel lands
                    // after at least one of its feeders. If a pass finds nothing to insert, for
                    // example when panels feed each other in a loop with no top panel, the first
                    // remaining entry is placed so that cpy still empties.
                    while (cpy.Any()) {

                        List<ParentWithChildren<FamilyInstance, FamilyInstance>> InsertThis;

                        if (!_lstPanelsWithChildrenOrderedTopDown.Any()) {
                            // The first pass starts from entries no panel feeds; for the A, B, C
                            // example that is A, then B, then C on later passes.
                            InsertThis = GetTopPanels(cpy);
                        } else {
                            InsertThis = GetPanelsToInsert(cpy, _lstPanelsWithChildrenOrderedTopDown);
                        }

                        if (!InsertThis.Any()) {
                            InsertThis = [cpy[0]];
                        }

                        _lstPanelsWithChildrenOrderedTopDown.AddRange(InsertThis);
                        // Removal matches by entry reference, which holds because every inserted
                        // entry comes from cpy itself.
                        cpy.RemoveAll(pch => InsertThis.Contains(pch));

                    }

                    // Compares the entry count with the ordered count, since each loop pass moves
                    // entries from cpy into the ordered list without dropping any.
                    GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.AreEqual(LstPanelsWithSubPanels.Count, _lstPanelsWithChildrenOrderedTopDown.Count);

                }

                return _lstPanelsWithChildrenOrderedTopDown;
            }
        }

        public List<FamilyInstance> LstPanels {
            get {
                // Keeps discovery order, so for the example this is [C, A, B] rather than feeding
                // order.
                _lstPanels ??= (from item in LstPanelsWithSubPanels select item.Parent).ToList();

                return _lstPanels;
            }
        }

        public List<FamilyInstance> LstPanelsOrderedTopDown {
            get {
                if (_lstPanelsOrderedTopDown == null) {
                    _lstPanelsOrderedTopDown = (from item in LstPanelsWithChildrenOrderedTopDown select item.Parent).ToList();

                    GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.AreEqual(LstPanelsWithSubPanels.Count, _lstPanelsOrderedTopDown.Count);
                }

                return _lstPanelsOrderedTopDown;
            }
        }

        public List<FamilyInstance> LstPanelsOrderedBottomUp {
            get {
                if (_lstPanelsOrderedBottomUp == null) {
                    // Copied before reversing so the cached top-down list keeps its order.
                    _lstPanelsOrderedBottomUp = LstPanelsOrderedTopDown.ToList();
                    _lstPanelsOrderedBottomUp.Reverse();

                    GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.AreEqual(LstPanelsWithSubPanels.Count, _lstPanelsOrderedBottomUp.Count);
                }

                return _lstPanelsOrderedBottomUp;
            }
        }

        public List<FamilyInstance> LstMainPanels {
            get {
                // An empty list results if every panel is fed by another, as in a loop, even
                // though the top-down order still places all of them.
                _lstMainPanels ??= (from item in GetTopPanels(LstPanelsWithSubPanels) select item.Parent).ToList();

                return _lstMainPanels;
            }
        }

        #endregion

        #region Methoden

        public PanelHierarchy(List<FamilyInstance> lst) {
            _panels = lst;
        }

        /// <summary>
        /// Depth-first walk: a panel already present by the comparer is neither added again nor
        /// descended into, which also stops cycles from recursing forever.
        /// </summary>
        private void CollectPanelsWithChildren(List<ParentWithChildren<FamilyInstance, FamilyInstance>> lst, IEnumerable<FamilyInstance> lstfams) {
            foreach (var pnl in lstfams) {
                if (!lst.Any(item => FamilyInstanceEqualityComparer.Instance.Equals(item.Parent, pnl))) {
                    var tuple = GetPanelChildren(pnl);
                    lst.Add(tuple);
                    CollectPanelsWithChildren(lst, tuple.Children);
                }
            }
        }

        private ParentWithChildren<FamilyInstance, FamilyInstance> GetPanelChildren(FamilyInstance pnl) {
            // Children are the distribution boards found among the instances of the panel's power
            // circuits; other equipment on those circuits is dropped.
            var Subpanels = (from item in FamilyInstanceTools.GetSuppliedElectricalSystems(pnl, ElectricalSystemType.PowerCircuit).SelectMany(item => CircuitHelper.GetFamilyInstancesFromDirectDistributionSystem(item)) where FamilyInstanceTools.IsDistributionBoard(item) select item).ToList();
            return new ParentWithChildren<FamilyInstance, FamilyInstance>(pnl, Subpanels);
        }

        private List<ParentWithChildren<FamilyInstance, FamilyInstance>> GetTopPanels(List<ParentWithChildren<FamilyInstance, FamilyInstance>> tuples) {
            // return the _panel_s where the `Parent` can't be matched to any `Children`
            var AllSubPanels = tuples.SelectMany(item => item.Children).ToList();
            // An entry counts as top when its Parent matches no child of any entry; with no
            // entries the result is empty.
            return (from item in tuples where !AllSubPanels.Any(fi => FamilyInstanceEqualityComparer.Instance.Equals(fi, item.Parent)) select item).ToList();
        }

        private List<ParentWithChildren<FamilyInstance, FamilyInstance>> GetPanelsToInsert(List<ParentWithChildren<FamilyInstance, FamilyInstance>> tuples, List<ParentWithChildren<FamilyInstance, FamilyInstance>> inserted) {
            // return the panels whose `Parent` is a child of any already processed panel (`inserted`)
            return (from item in tuples where IsParentAlreadyInserted(inserted, item) select item).ToList();
        }

        private bool IsParentAlreadyInserted(List<ParentWithChildren<FamilyInstance, FamilyInstance>> inserted, ParentWithChildren<FamilyInstance, FamilyInstance> item) {
            // Returns true when any placed entry lists this entry's panel among its children, so
            // one placed feeder is enough.
            return inserted.Any(pch => pch.Children.Any(fi => FamilyInstanceEqualityComparer.Instance.Equals(fi, item.Parent)));
        }

        public List<FamilyInstance> GetChildPanelsForPanel(FamilyInstance panel) {
            // Matches by element Id rather than the comparer and joins the children of every
            // matching entry; a panel not in the hierarchy yields an empty list.
            return (from item in LstPanelsWithSubPanels where item.Parent.Id == panel.Id select item).SelectMany(item => item.Children).ToList();
        }

        #endregion
    }
}
