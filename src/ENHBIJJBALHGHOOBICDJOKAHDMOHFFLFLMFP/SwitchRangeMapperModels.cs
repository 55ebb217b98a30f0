namespace ENHBIJJBALHGHOOBICDJOKAHDMOHFFLFLMFP
{
    using System.Collections.Generic;
    using Autodesk.Revit.DB;
    using EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF;
    using LDDPLKFIHMIMPPBIKAPIFFLPEABJKNDBPBJE;
    using Melvemex.Shared.General.GeometrySystem;
    using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;
    using Melvemex.SwitchRangeConfigurator.Shared.Enums;
    using RvtCSBasic.General;

    /// <summary>
    /// The placed frame of a range, read through the parts' link records and the range box geometry.
    /// </summary>
    public class RevitSwitchRangeFamilyProperties : SwitchFrame
    {
        public RevitSwitchRangeFamilyProperties(FamilyInstance familyInstance, IModelRevitFamilyInstanceHelper revitFamilyInstanceHelper, IDataBO dataBO)
            : base(familyInstance, revitFamilyInstanceHelper, dataBO)
        {
        }
    }

    /// <summary>
    /// The parts placed into a range's frame, by kind.
    /// </summary>
    public class RevitSwitchRangeSubComponents : SwitchRangeSubComponents
    {
        public RevitSwitchRangeSubComponents(SwitchFrame frame) : base(frame)
        {
        }
    }

    /// <summary>
    /// The frame's placement that the parts' coordinates are relative to.
    /// </summary>
    public class RelativeCoordinateData
    {
        private readonly GeMatrixT3d transform;
        private readonly ElementOrientations orientation;
        private readonly bool hosted;
        private readonly IDataBO dataBO;

        public RelativeCoordinateData(GeMatrixT3d transform, ElementOrientations orientation, bool hosted, IDataBO dataBO)
        {
            this.transform = transform;
            this.orientation = orientation;
            this.hosted = hosted;
            this.dataBO = dataBO;
        }
    }

    /// <summary>
    /// Brings the range to its mounting height above its level, the floor's thickness added, so
    /// that Revit reports a part that this moves off its host face.
    /// </summary>
    public class WrappedEndAdapterInFaceBoundaries
    {
        public List<FamilyInstance> FamilyInstances { get; set; }

        public SwitchRangeGroupProperties Trajectory { get; set; }

        public double? FloorThickness { get; set; }

        public void EnsureEndAdaptersAreInFaceBoundaries()
        {
            FamilyInstance main = FamilyInstances[0];
            double elevation = MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.ElementLookups.GetLevel(main)?.Elevation ?? 0;
            double wanted = DMMFBIGAIJHEPBDFKHMJPBCEFLDMHOBBLFOM.LengthConverter.MillimetersToFeet(Trajectory.MountingHeight.Value) + (FloorThickness ?? 0);
            double offset = elevation + wanted - ((LocationPoint)main.Location).Point.Z;
            foreach (FamilyInstance instance in FamilyInstances)
            {
                instance.Location.Move(new XYZ(0, 0, offset));
            }
        }
    }

    public static class Reset
    {
        /// <summary>
        /// The mapper keeps no values shared between ranges in this build, so there is nothing to
        /// reset.
        /// </summary>
        public static void ResetValues()
        {
        }
    }

    public static class TaskLogger
    {
        public static void LogTask(string task)
        {
            CNFCMFEDEKLKCACOPIGKBBPGMBHJEPDMNNEB.LogFacade.CurrentLogger.Info(string.Empty, task);
        }
    }

    public static class SwitchRangeMapperExtensions
    {
        public static GeMatrixT3d ToTransformData(this Transform transform) => transform.ToGeMatrixT3d();

        public static XYZ ToXYZ(this XYZ point) => new XYZ(point.X, point.Y, point.Z);

        /// <summary>A range on a mounting rail stands on no host.</summary>
        public static bool HasMountingRail(this FamilyInstance familyInstance) => familyInstance.Host == null;
    }

    /// <summary>
    /// Texts of the placement. They aren't in the sources, so each reads as its own name.
    /// </summary>
    public static class Messages
    {
        public const string SwitchRangeToRevitModelMapper_MapSwitchRangeElement_Completing_changes = nameof(SwitchRangeToRevitModelMapper_MapSwitchRangeElement_Completing_changes);
        public const string SwitchRangeToRevitModelMapper_dataBO_cannot_be_null = nameof(SwitchRangeToRevitModelMapper_dataBO_cannot_be_null);
        public const string SwitchRangeToRevitModelMapper_endAdaptersStatus_cannot_be_null = nameof(SwitchRangeToRevitModelMapper_endAdaptersStatus_cannot_be_null);
        public const string SwitchRangeToRevitModelMapper_familyInstance_cannot_be_null = nameof(SwitchRangeToRevitModelMapper_familyInstance_cannot_be_null);
        public const string SwitchRangeToRevitModelMapper_gapManager_cannot_be_null = nameof(SwitchRangeToRevitModelMapper_gapManager_cannot_be_null);
        public const string SwitchRangeToRevitModelMapper_helper_cannot_be_null = nameof(SwitchRangeToRevitModelMapper_helper_cannot_be_null);
        public const string SwitchRangeToRevitModelMapper_revitComponentManager_cannot_be_null = nameof(SwitchRangeToRevitModelMapper_revitComponentManager_cannot_be_null);
        public const string SwitchRangeToRevitModelMapper_revitDocument_cannot_be_null = nameof(SwitchRangeToRevitModelMapper_revitDocument_cannot_be_null);
        public const string SwitchRangeToRevitModelMapper_revitFamilyInstanceHelper_cannot_be_null = nameof(SwitchRangeToRevitModelMapper_revitFamilyInstanceHelper_cannot_be_null);
        public const string SwitchRangeToRevitModelMapper_switchRangeTrajectoryMapper_cannot_be_null = nameof(SwitchRangeToRevitModelMapper_switchRangeTrajectoryMapper_cannot_be_null);
        public const string SwitchRangeToRevitModelMapper_switchRangeTrajectory_cannot_be_null = nameof(SwitchRangeToRevitModelMapper_switchRangeTrajectory_cannot_be_null);
    }
}
