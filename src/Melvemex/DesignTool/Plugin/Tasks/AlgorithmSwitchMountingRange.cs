using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;

using CoverFamilyInstance = EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchCover;
using FloorProbeFamilyInstance = EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchFloorProbe;
using FrameFamilyInstance = EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchFrame;
using InsertFamilyInstance = EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchInsert;
using JunctionBoxFamilyInstance = EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchJunctionBox;
using MountingPlateFamilyInstance = EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchMountingPlate;
using Melvemex.SwitchRangeConfigurator.Shared;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;

namespace Melvemex.DesignTool.Plugin.Tasks
{
    /// <summary>
    /// Holds the frame together with the devices found around it, and offers lookups by distance
    /// with a fixed tolerance.
    /// </summary>
    public class AlgorithmSwitchMountingRange
    {
        private readonly List<MountingPlateFamilyInstance> _mountingPlateFamilyInstances;
        private readonly List<CoverFamilyInstance>         _coverFamilyInstances;
        private readonly FrameFamilyInstance               _frameFamilyInstance;
        private readonly List<InsertFamilyInstance>        _insertFamilyInstances;
        private readonly List<FloorProbeFamilyInstance>    _floorProbeFamilyInstances;
        private readonly List<JunctionBoxFamilyInstance>   _junctionBoxFamilyInstances;
        /// <summary>
        /// Not readonly, unlike the other fields, because the Version property has a setter.
        /// </summary>
        private          Version                           _version;

        /// <summary>
        /// The frame is required and fixed for the lifetime of the object. All device lists start
        /// empty and are filled by callers through the exposed list properties.
        /// </summary>
        public AlgorithmSwitchMountingRange(FrameFamilyInstance frameFamilyInstance)
        {
            // The exception carries a resource string as its parameter name, so the message shows
            // the localized name of the frame.
            _frameFamilyInstance = frameFamilyInstance ?? throw new ArgumentNullException(Resources.TaskSwitchEnclosure_NameFrameFamilyInstance);
            // The initial capacities are only a sizing hint; the lists grow as needed.
            _coverFamilyInstances = new List<CoverFamilyInstance>(2);
            _insertFamilyInstances = new List<InsertFamilyInstance>(2);
            _junctionBoxFamilyInstances = new List<JunctionBoxFamilyInstance>(0);
            _mountingPlateFamilyInstances = new List<MountingPlateFamilyInstance>(0);
            _floorProbeFamilyInstances = new List<FloorProbeFamilyInstance>(0);
        }

        /// <summary>
        /// Liste mit den  gefundenen Bodensonden
        /// </summary>
        public List<FloorProbeFamilyInstance> FloorProbeFamilyInstances => _floorProbeFamilyInstances;

        /// <summary>
        /// Liste mit den gefundenen Abdeckungen, sortiert nach ihrem Abstand
        /// </summary>
        public List<CoverFamilyInstance> CoverFamilyInstanceByDistances => CoverFamilyInstances
                                                                                     .Where(item => item != null)
                                                                                     .OrderBy(item => item.Distance)
                                                                                     .ToList();

        /// <summary>
        /// Liste aller gefundenen (getypten) Abdeckungen
        /// </summary>
        public List<CoverFamilyInstance> CoverFamilyInstances => _coverFamilyInstances;

        /// <summary>
        /// Rahmen- FamilyInstance
        /// </summary>
        public FrameFamilyInstance FrameFamilyInstance => _frameFamilyInstance;

        /// <summary>
        /// Liste mit den gefundenen Schalterprogrammen, sortiert nach ihrem Abstand
        /// </summary>
        public List<InsertFamilyInstance> InsertFamilyInstanceByDistances =>
                InsertFamilyInstances
                        .Where(item => item != null)
                        .OrderBy(item => item.Distance)
                        .ToList();

        /// <summary>
        /// Liste aller gefundenen Schalterprogramme
        /// </summary>
        public List<InsertFamilyInstance> InsertFamilyInstances => _insertFamilyInstances;

        /// <summary>
        /// Prüft, ob die ermittelten Geräte gültig sind
        /// </summary>
        public bool IsValid
        {
            get
            {
                // Checks run in order and return at the first failure. Mounting plates and floor
                // probes are not checked, so invalid ones never make this false.
                if (!FrameFamilyInstance.IsValid)
                    return false;

                // Unlike the sorted views, these checks do not filter nulls, so a null entry in
                // any list throws here instead of being skipped.
                if (CoverFamilyInstances.Any(familyInstance => !familyInstance.IsValid))
                    return false;

                if (InsertFamilyInstances.Any(familyInstance => !familyInstance.IsValid))
                    return false;

                // A junction box fails validation when it is itself invalid or when it has at
                // least one invalid spout.
                if (JunctionBoxFamilyInstances.Any(familyInstance => !familyInstance.IsValid || familyInstance.SpoutFamilyInstances.Any(spout => !spout.IsValid)))
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Liste der gefundenen JunctionBoxen, sortiert nach ihrem Abstand
        /// </summary>
        public List<JunctionBoxFamilyInstance> JunctionBoxFamilyInstanceByDistances => JunctionBoxFamilyInstances
                .Where(item => item != null)
                .OrderBy(item => item.Distance)
                .ToList();

        /// <summary>
        /// Liste der gefundenen Montageplatten
        /// </summary>
        public List<MountingPlateFamilyInstance> MountingPlateFamilyInstances => _mountingPlateFamilyInstances;

        /// <summary>
        /// Liste der gefundenen Montageplatten, sortiert nach ihrem Abstand
        /// </summary>
        public List<MountingPlateFamilyInstance> MountingPlateFamilyInstanceByDistances => MountingPlateFamilyInstances
                .Where(item => item != null)
                .OrderBy(item => item.Distance)
                .ToList();

        /// <summary>
        /// Liste der gefundenen Bodensonden, sortiert nach ihrem Abstand
        /// </summary>
        public List<FloorProbeFamilyInstance> FloorProbeFamilyInstanceByDistance => FloorProbeFamilyInstances
                .Where(item => item != null)
                .OrderBy(item => item.Distance)
                .ToList();

        /// <summary>
        /// Liste der gefundenen JunctionBoxen
        /// </summary>
        public List<JunctionBoxFamilyInstance> JunctionBoxFamilyInstances => _junctionBoxFamilyInstances;

        /// <summary>
        /// Die Algorithemus Version
        /// </summary>
        public Version Version
        {
            // Not set by the constructor; stays null until a caller assigns it.
            get => _version;
            set => _version = value;
        }

        /// <summary>
        /// Gibt die FamilyInstances als Liste zurück, die eine gleiche Distanz haben.
        /// </summary>
        /// <param name="distance"></param>
        /// <returns>Liste der gefundenen Abdeckungen einer bestimmten Distanz</returns>
        public List<CoverFamilyInstance> GetCoverFamilyInstanceByDistance(double distance) => CoverFamilyInstanceByDistances.Where(item => EqualsDistance(item.Distance, distance))
                                                                                                                           .ToList();

        /// <summary>
        /// Positions is treated as a flag set: a cover matches when every bit of its
        /// PositionCondition is contained in condition. A cover whose PositionCondition is zero
        /// matches any condition. The first match in distance order wins, and null is returned when
        /// nothing matches.
        /// </summary>
        public CoverFamilyInstance GetCoverFamilyInstanceByDistanceAndPosition(double distance, Positions condition) => GetCoverFamilyInstanceByDistance(distance).FirstOrDefault(item => condition.HasFlag((Positions)item.PositionCondition));

        public List<InsertFamilyInstance> GetInsertFamilyInstanceByDistance(double distance)
        {
            // The result is ordered by distance and then filtered, so equal-distance entries keep
            // their stable OrderBy order. Each call builds a new list.
            return InsertFamilyInstanceByDistances.Where(item => EqualsDistance(item.Distance, distance)).ToList();
        }

        public InsertFamilyInstance GetInsertFamilyInstanceByDistanceAndPosition(double distance, Positions condition)
        {
            return GetInsertFamilyInstanceByDistance(distance).FirstOrDefault(item => condition.HasFlag((Positions)item.PositionCondition));
        }

        /// <summary>
        /// Gibt die erste Montageplatte zurück, die eine gleiche Distanz hat.
        /// </summary>
        /// <param name="distance"></param>
        /// <returns>Die gefundene Montageplatte einer bestimmten Distanz</returns>
        public MountingPlateFamilyInstance GetMountingPlateFamilyInstanceByDistanceAndPosition(double distance) => MountingPlateFamilyInstanceByDistances
                .FirstOrDefault(item => EqualsDistance(item.Distance, distance));

        /// <summary>
        /// Returns the nearest floor probe within the 0.01 tolerance of distance, with no position
        /// check despite the method name; null when none is close enough.
        /// </summary>
        public FloorProbeFamilyInstance GetFloorProbeFamilyInstanceByDistanceAndPosition(double distance) => FloorProbeFamilyInstanceByDistance
                .FirstOrDefault(item => EqualsDistance(item.Distance, distance));

        /// <summary>
        /// Nearest junction box within the 0.01 tolerance; null when the list is empty or none is
        /// close enough.
        /// </summary>
        public JunctionBoxFamilyInstance GetJunctionBoxFamilyInstanceByDistance(double distance) => JunctionBoxFamilyInstanceByDistances
                .FirstOrDefault(item => EqualsDistance(item.Distance, distance));

        /// <summary>
        /// Gibt einen bool Wert wieder, ob die Werte gleich sind (die Differenz der Werte darf höchstens 0.01 betragen)
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private bool EqualsDistance(double a, double b) => Math.Abs(a - b) <= 0.01;
    }
}
