/*
 * Copies settings from another switch range configuration into this mapper's own Revit
 * configuration, then adjusts the placed model: orientation, vertical position, cover properties,
 * tag checks and power circuit membership. A part's parameters are copied only when the other side
 * has a counterpart: same category, same distance index and position, or same extrusion number.
 * Document edits run through TransactionWrapperExtensions.Wrap with a named transaction and a
 * failure preprocessor. Each wrapped action is a method on a small nested object that holds the
 * values it needs when it runs later. The nested objects aij and aik carry state shared between
 * steps, such as the mapper, the parts list and the current height.
 */
namespace BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE
{
    using Autodesk.Revit.DB;
    using EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF;
    using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    
    public partial class SwitchRangeToRevitModelMapper
    {
        /// <summary>
        /// Compares the category ids of the two frames and copies frame parameters only when they
        /// are equal. If one frame is missing, its id is null and differs from the other, so
        /// nothing is copied. If both are missing, both ids are null and compare equal, so
        /// CopyFrameParameters is still called, with null.
        /// </summary>
        private void CopyFrameSettingsFrom(SwitchRangeSubComponents other)
        {
            SwitchFrame otherFrame = other.FrameFamilyInstance;
            ElementId otherCategoryId;
            if (otherFrame == null)
            {
                otherCategoryId = null;
            }
            else
            {
                otherCategoryId = otherFrame.FamilyInstance.Category.Id;
            }
            SwitchFrame ownFrame = RevitSwitchRangeSubComponents.FrameFamilyInstance;
            ElementId ownCategoryId;
            if (ownFrame == null)
            {
                ownCategoryId = null;
            }
            else
            {
                ownCategoryId = ownFrame.FamilyInstance.Category.Id;
            }
            if (otherCategoryId == ownCategoryId)
            {
                CopyFrameParameters(other.FrameFamilyInstance);
            }
        }

        /// <summary>
        /// The loop bound comes from the other configuration's frame symbol, so the other frame
        /// must be present or this throws. Each of the other side's inserts at an index is paired
        /// with this configuration's insert at the same index and position, and copied only if that
        /// insert exists and has the same category.
        /// </summary>
        private void CopyInsertSettingsFrom(SwitchRangeSubComponents other)
        {
            for (int index = 0; index < other.FrameFamilyInstance.FrameFamilySymbol.JNCJJBCGOIBDEAHMLHJFIOPPCDNECKPDOBFP(); ++index)
            {
                foreach (SwitchInsert otherInsert in other.GetInsertFamilyInstanceByDistance(index))
                {
                    // PositionCondition is cast directly to the shared Positions enum, so both
                    // must use the same numeric values.
                    SwitchInsert ownInsert = RevitSwitchRangeSubComponents.GetInsertFamilyInstanceByDistanceAndPosition(index, (Melvemex.SwitchRangeConfigurator.Shared.Enums.Positions)otherInsert.PositionCondition);
                    if (ownInsert != null && otherInsert.FamilyInstance.Category.Id == ownInsert.FamilyInstance.Category.Id)
                    {
                        CopyInsertParameters(otherInsert, ownInsert);
                    }
                }
            }
        }

        /// <summary>
        /// Walks this configuration's junction boxes by index and finds a partner among the other
        /// configuration's boxes with the closure's predicate. The index is stored on the closure
        /// object rather than in a local variable, so the predicate reads the current value on
        /// every pass.
        /// </summary>
        private void CopyJunctionBoxSettingsFrom(SwitchRangeSubComponents other)
        {
            ajg boxClosure = new ajg();
            List<SwitchJunctionBox> otherBoxes = other.JunctionBoxFamilyInstanceByDistances;
            boxClosure.Boxes = RevitSwitchRangeSubComponents.JunctionBoxFamilyInstanceByDistances;
            int ownCount = boxClosure.Boxes.Count;
            ajh loopClosure = new ajh();
            loopClosure.Outer = boxClosure;
            for (loopClosure.Index = 0; loopClosure.Index < ownCount; ++loopClosure.Index)
            {
                int otherCount = otherBoxes.Count;
                // && binds tighter than ||, so the loop stops when the other list is empty, or
                // when the counts differ and the index has reached the other count. Example: own
                // 3, other 2 handles indexes 0 and 1, then breaks at 2. With equal counts, only
                // the empty check can stop the loop early.
                if (otherCount == 0 || ownCount != otherCount && loopClosure.Index >= otherCount)
                {
                    break;
                }
                SwitchJunctionBox otherBox = otherBoxes.FirstOrDefault(loopClosure.IsAtSameDistance);
                if (otherBox != null)
                {
                    CopyJunctionBoxParameters(otherBox, loopClosure.Index);
                    // This configuration's spouts at the same index are passed as the target and
                    // the other box's spouts as the source. Swapping them reverses which side
                    // is written.
                    CopySpoutParameters(loopClosure.Outer.Boxes[loopClosure.Index].SpoutFamilyInstances, otherBox.SpoutFamilyInstances);
                }
            }
        }

        /// <summary>
        /// Every source/target pair with the same ExtrusionNumber is copied. If numbers repeat, one
        /// target is written more than once and the last matching source wins. Spouts whose number
        /// has no match are left unchanged.
        /// </summary>
        private void CopySpoutParameters(List<SwitchExtrusion> targetSpouts, List<SwitchExtrusion> sourceSpouts)
        {
            foreach (SwitchExtrusion sourceSpout in sourceSpouts)
            {
                foreach (SwitchExtrusion targetSpout in targetSpouts)
                {
                    if (sourceSpout.ExtrusionNumber == targetSpout.ExtrusionNumber)
                    {
                        ParameterSet targetParameters = targetSpout.FamilyInstance.Parameters;
                        ParameterSet sourceParameters = sourceSpout.FamilyInstance.Parameters;
                        CopyParameterValues(targetParameters, sourceParameters);
                    }
                }
            }
        }

        /// <summary>
        /// Returns at once for an instance on a work plane. When the main switch range is hosted,
        /// the only action is a work plane flip, and only if the main instance's plane is flipped.
        /// When the main instance is not hosted, an unhosted instance is rotated by the main
        /// instance's rotation. A hosted instance under an unhosted main instance is not changed.
        /// </summary>
        private void AdjustInstance(FamilyInstance familyInstance)
        {
            aji closure = new aji();
            closure.Instance = familyInstance;
            closure.Mapper = this;
            if (MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.FamilyInstanceTools.IsOnWorkPlane(closure.Instance))
            {
                return;
            }
            var transactionName = default(string);
            if (MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.FamilyInstanceTools.IsHosted(MainSwitchRangeFamilyInstance))
            {
                if (MainSwitchRangeFamilyInstance.IsWorkPlaneFlipped)
                {
                    transactionName = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(247898);
                    MAJPCNDDPHHJDIFHCHFBGOEJKPEBEMKEDJGL.TransactionWrapperExtensions.Wrap(revitDocument, transactionName, FailurePreprocessorIgnoreDuplicates, closure.FlipWorkPlane);
                    return;
                }
            }
            else if (!MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.FamilyInstanceTools.IsHosted(closure.Instance))
            {
                ajj innerClosure = new ajj();
                innerClosure.Outer = closure;
                transactionName = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(247936);
                // The angle is read before the transaction and kept on the inner closure, so
                // Rotate uses the main instance's rotation as it was at this point.
                innerClosure.Angle = MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.FamilyInstanceTools.GetRotation(MainSwitchRangeFamilyInstance);
                MAJPCNDDPHHJDIFHCHFBGOEJKPEBEMKEDJGL.TransactionWrapperExtensions.Wrap(revitDocument, transactionName, FailurePreprocessorIgnoreDuplicates, innerClosure.Rotate);
            }
        }

        /// <summary>
        /// The offset is the target height minus the current height. Example: mountingHeight 1050
        /// and currentHeight 300 give 750, which moves the main instance and each listed instance
        /// up by 750 millimetres. A null current height means no move at all. These calls open no
        /// transaction of their own, so the caller must provide one.
        /// </summary>
        private void MoveToMountingHeight(List<FamilyInstance> instances, double mountingHeight, double? currentHeight)
        {
            if (!currentHeight.HasValue)
            {
                return;
            }
            double offset = mountingHeight - currentHeight.Value;
            MoveVertically(MainSwitchRangeFamilyInstance, offset);
            foreach (FamilyInstance instance in instances)
            {
                MoveVertically(instance, offset);
            }
        }

        /// <summary>
        /// The offset is in millimetres and is converted to Revit's internal feet before Move. X
        /// and Y are zero, so only the elevation changes.
        /// </summary>
        private void MoveVertically(FamilyInstance familyInstance, double offset)
        {
            ((Location)MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.ElementLookups.GetLocation(familyInstance)).Move(MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.PointUnits.MillimetersToFeet(new XYZ(0.0, 0.0, offset)));
        }

        /// <summary>
        /// All seven arguments are stored on the closure, so the delegate can read them when Wrap
        /// runs it. All cover writes then happen in one transaction.
        /// </summary>
        private void WriteCoverProperties(SwitchCover cover, CoverProperties coverProperties, double firstValue, double secondValue, int? optionalNumber, double thirdValue, double fourthValue)
        {
            ajk closure = new ajk();
            closure.Cover = cover;
            closure.CoverProperties = coverProperties;
            closure.DAGNEAHPKMDOOGLHPEPGFPEJGKLMKLGNLOMK = firstValue;
            closure.BOAFDBNBOACOECDAPAAGIMBOEFFGHBDOBIAD = secondValue;
            closure.MGHILICIOALBIHIJIEHPIACODMJAEKAGMKGB = optionalNumber;
            closure.CJGCOPPNLKPCKEGFIJEPJFPFFAAHIBJNHNNM = thirdValue;
            closure.JKMMNPFPEHPJDFHPNDJDGHCKJANMKLJFJNKF = fourthValue;
            string transactionName = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(247976);
            MAJPCNDDPHHJDIFHCHFBGOEJKPEBEMKEDJGL.TransactionWrapperExtensions.Wrap(revitDocument, transactionName, FailurePreprocessorIgnoreDuplicates, closure.WriteProperties);
        }

        /// <summary>
        /// Same pattern as WriteCoverProperties, but only the cover and its properties are
        /// captured.
        /// </summary>
        private void WriteCoverPropertiesWithoutFunctionId(SwitchCover cover, CoverProperties coverProperties)
        {
            ajl closure = new ajl();
            closure.Cover = cover;
            closure.CoverProperties = coverProperties;
            string transactionName = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(248064);
            MAJPCNDDPHHJDIFHCHFBGOEJKPEBEMKEDJGL.TransactionWrapperExtensions.Wrap(revitDocument, transactionName, FailurePreprocessorIgnoreDuplicates, closure.WriteProperties);
        }

        private bool IsNullOrInvalid(Family family)
        {
            // Treats a family as unusable if it is null, no longer a valid Revit object, or has
            // the invalid element id. The || order stops the Id access on a null or invalid
            // family.
            return family == null || family.IsValidObject == false || family.Id == ElementId.InvalidElementId;
        }

        private bool HasNoTags(SwitchRangeSubComponents configuration, View view)
        {
            ajm closure = new ajm();
            closure.View = view;
            // The non-short-circuit & means all four checks always run, and the result is true
            // only if the frame, every cover, every insert and every junction box have no tags in
            // the view. Because of this, a missing frame throws even when another check has
            // already failed.
            return ((MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.ElementLookups.GetTags(configuration.FrameFamilyInstance.FamilyInstance, closure.View).Count == 0 ? 1 : 0) & (configuration.CoverFamilyInstances.All(closure.CoverHasNoTags) ? 1 : 0) & (configuration.InsertFamilyInstances.All(closure.InsertHasNoTags) ? 1 : 0) & (configuration.JunctionBoxFamilyInstances.All(closure.JunctionBoxHasNoTags) ? 1 : 0)) != 0;
        }

        private void ReplaceInPowerCircuit(FamilyInstance source, FamilyInstance target)
        {
            ajn closure = new ajn();
            closure.Target = target;
            closure.Source = source;
            var transactionName = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(248158);
            // The circuit is looked up outside the transaction. With no circuit, no transaction is
            // opened. Unlike the other wraps here, this one uses FailuresPreprocessor.None.
            closure.Circuit = MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.FamilyInstanceTools.GetPowerCircuit(closure.Source);
            if (closure.Circuit != null)
            {
                MAJPCNDDPHHJDIFHCHFBGOEJKPEBEMKEDJGL.TransactionWrapperExtensions.Wrap(revitDocument, transactionName, FailuresPreprocessor.None, closure.ReplaceSourceWithTarget);
            }
        }

        /// <summary>
        /// Holds state shared by later steps: the mapper, the parts to move and the instances to
        /// delete.
        /// </summary>
        private sealed class aij
        {
            public SwitchRangeToRevitModelMapper Mapper;

            public List<FamilyInstance> Parts;

            public List<FamilyInstance> InstancesToDelete;

            public aij()
            {
            }

            internal void WriteLinkRecords()
            {
                // Writes the link records for the mapper's current sub-component configuration
                // through revitFamilyInstanceHelper.
                Mapper.revitFamilyInstanceHelper.Write(Mapper.RevitSwitchRangeSubComponents);
            }

            internal void DeleteInstances()
            {
                // Collects the ids into one list and deletes them in a single Delete call. This
                // needs InstancesToDelete to be set beforehand.
                Mapper.revitDocument.Delete(InstancesToDelete.Select(delegate (FamilyInstance item)
                {
                    return item.Id;
                }).ToList());
            }
        }

        /// <summary>
        /// Adds the current height to an aij instance so the height move can use its parts and
        /// mapper.
        /// </summary>
        private sealed class aik
        {
            public double? CurrentHeight;

            public aij Outer;

            public aik()
            {
            }

            internal void MoveToMountingHeight()
            {
                // MountingHeight.Value throws if the trajectory has no mounting height. A null
                // CurrentHeight makes the call do nothing.
                Outer.Mapper.MoveToMountingHeight(Outer.Parts, Outer.Mapper.trajectory.MountingHeight.Value, CurrentHeight);
            }
        }

        [Serializable]
        private sealed partial class ail
        {
            /// <summary>
            /// A single shared instance whose methods serve as delegates. The static Func fields
            /// start as null.
            /// </summary>
            public static readonly ail eiu = new ail();

            public static Func<SwitchCover, bool> eiv;

            public static Func<SwitchCover, FamilyInstance> eiw;

            public static Func<SwitchInsert, bool> eix;

            public static Func<SwitchInsert, FamilyInstance> eiy;

            public static Func<SwitchJunctionBox, bool> eiz;

            public static Func<SwitchJunctionBox, FamilyInstance> eja;

            public static Func<SwitchMountingPlate, bool> ejb;

            public static Func<SwitchMountingPlate, FamilyInstance> ejc;

            public static Func<SwitchFloorProbe, bool> ejd;

            public static Func<SwitchFloorProbe, FamilyInstance> eje;

            public static Func<FamilyInstance, ElementId> ejf;

            public static Func<FunctionGroupProperties, int> ejg;

            public static Func<IGrouping<int, FunctionGroupProperties>, FunctionGroupProperties> ejh;

            public static Func<FunctionGroupProperties, int> eji;

            public static Func<FunctionGroupProperties, bool> ejj;

            internal bool ejk(SwitchCover item)
            {
                // Filter that keeps covers which are not null.
                return item != null;
            }

            internal FamilyInstance ejl(SwitchCover item)
            {
                // Selects the FamilyInstance of a cover. It expects a non-null cover, as ejk
                // provides.
                return item.FamilyInstance;
            }

            internal bool ejm(SwitchInsert item)
            {
                // Filter that keeps inserts which are not null.
                return item != null;
            }
        }
    }
}
