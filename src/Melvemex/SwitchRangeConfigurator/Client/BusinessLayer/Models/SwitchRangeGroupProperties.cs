/*
 * Holds one switch range group, a frame plus a list of function groups with cover, insert,
 * junction box, mounting plate and floor probe parts, and decides whether two such groups are
 * similar. IsSimilar is the main entry point: it checks the frame, the group count and the first
 * group's mounting plate. It then walks the function groups pairwise by index through the private
 * Similar helpers, most of which compare GTINs ignoring case. HasSimilarMountingHeight compares
 * heights with a small tolerance, and ToString renders a tab-indented text summary of the same
 * parts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Melvemex.SwitchRangeConfigurator.Client.Shared;
using Melvemex.SwitchRangeConfigurator.PluginIntegration.BusinessLayer.Data.Json;
using Melvemex.SwitchRangeConfigurator.PluginIntegration.BusinessLayer.Interfaces;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
using Melvemex.SwitchRangeConfigurator.Models.Helpers;

namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models
{
    public class SwitchRangeGroupProperties
    {
        /// <summary>
        /// Backing field for Empty; it stays null until Empty is first read.
        /// </summary>
        private static SwitchRangeGroupProperties _empty = null;
        public static SwitchRangeGroupProperties Empty
        {
            get
            {
                // The instance is built once, on first access, and every later read returns this
                // same object, so a change made to it through one caller is seen by all others.
                // Its function group list is empty, unlike objects made by the public constructor.
                if (_empty == null)
                {
                    _empty = new SwitchRangeGroupProperties()
                    {
                        FrameProperties = new FrameProperties()
                        {
                            FrameType = string.Empty,
                            Series = string.Empty,
                            GTIN = string.Empty,
                            NumberOfGangs = 2,
                            Orientation = ElementOrientations.Horizontal
                        },
                        FunctionGroupProperties = new List<FunctionGroupProperties>(),

                        MountingHeight = 1050,
                        Hosted = true,
                    };
                }
                return _empty;
            }
        }

        /// <summary>
        /// Leaves FrameProperties null and starts with an empty function group list; the Empty
        /// initializer sets the properties afterwards.
        /// </summary>
        internal SwitchRangeGroupProperties()
        {
            FunctionGroupProperties = new List<FunctionGroupProperties>(0);
        }

        /// <summary>
        /// Rejects a null frame, a null list and an empty list, so an object built here starts with
        /// at least one function group, which HasSimilarMountingPlate relies on when it reads index
        /// 0. The list reference is stored as given, not copied.
        /// </summary>
        public SwitchRangeGroupProperties(FrameProperties frameProperties, List<FunctionGroupProperties> functionGroupProperties, double mountingHeight, bool hosted)
        {
            if (frameProperties == null)
            {
                throw new ArgumentNullException(nameof(frameProperties));
            }

            if (functionGroupProperties == null)
            {
                throw new ArgumentNullException(nameof(functionGroupProperties));
            }

            if (functionGroupProperties.Count == 0)
            {
                throw new ArgumentOutOfRangeException(nameof(functionGroupProperties));
            }

            FrameProperties = frameProperties;
            FunctionGroupProperties = functionGroupProperties;
            MountingHeight = mountingHeight;
            Hosted = hosted;
        }

        public FrameProperties FrameProperties { get; set; }
        /// <summary>
        /// True when any function group has a mounting plate; false for an empty list.
        /// </summary>
        public bool HasMountingPlate => FunctionGroupProperties.Any(item => item.MountingPlateProperties != null);
        public List<FunctionGroupProperties> FunctionGroupProperties { get; set; }
        public bool Hosted { get; set; }
        /// <summary>
        /// Nullable; HasSimilarMountingHeight treats null as 0.
        /// </summary>
        public double? MountingHeight { get; set; }
        /// <summary>
        /// X, Y and Z are position values excluded from XML serialization; each defaults to 0.
        /// </summary>
        [XmlIgnore]
        public double X { get; set; } = 0;
        [XmlIgnore]
        public double Y { get; set; } = 0;
        [XmlIgnore]
        public double Z { get; set; } = 0;

        /// <summary>
        /// Compares against another group part by part and returns false at the first difference.
        /// Mounting height and Hosted are not part of this comparison. Function groups are paired
        /// by position, so the same groups in a different order are not similar.
        /// </summary>
        public bool IsSimilar(SwitchRangeGroupProperties originalSwitchRangeGroupProperties)
        {
            if (originalSwitchRangeGroupProperties == null)
            {
                return false;
            }

            //Compare frame properties.
            if (!SimilarFrame(FrameProperties, originalSwitchRangeGroupProperties.FrameProperties))
            {
                return false;
            }

            //Compare function group properties.
            if (FunctionGroupProperties.Count != originalSwitchRangeGroupProperties.FunctionGroupProperties.Count)
            {
                return false;
            }

            //Compare the mounting plate.
            bool result = FunctionGroupProperties.Count == 0 || HasSimilarMountingPlate(originalSwitchRangeGroupProperties);

            // The mounting plate is compared only for the first function group and is skipped when
            // there are none, because reading index 0 of an empty list would throw. Inside the
            // loop, each failed check sets result to false, and the loop condition then ends
            // iteration, so later groups are not examined.
            for (int i = 0; result && i < FunctionGroupProperties.Count; i++)
            {
                FunctionGroupProperties current = FunctionGroupProperties[i];
                FunctionGroupProperties original = originalSwitchRangeGroupProperties.FunctionGroupProperties[i];

                if (!SimilarCover(current.CoverProperties, original.CoverProperties))
                {
                    result = false;
                    continue;
                }

                if (!SimilarInsert(current.InsertProperties, original.InsertProperties))
                {
                    result = false;
                    continue;
                }

                if (!SimilarFloorProbe(current.FloorProbeProperties, original.FloorProbeProperties))
                {
                    result = false;
                    continue;
                }

                if (!SimilarJunctionBox(current.JunctionBoxProperties, original.JunctionBoxProperties))
                {
                    result = false;
                    continue;
                }

                // Check if both have the same function.
                if (!HasSameFunctions(current.CoverProperties?.FunctionId, original.CoverProperties?.FunctionId))
                {
                    result = false;
                    continue;
                }
            }

            return result;
        }

        /// <summary>
        /// Compares only the mounting plates of the first function group on each side. Both lists
        /// must be non-empty, otherwise the List indexer throws ArgumentOutOfRangeException.
        /// </summary>
        public bool HasSimilarMountingPlate(SwitchRangeGroupProperties originalSwitchRangeGroupProperties)
        {
            MountingPlateProperties mountingPlateProperties = FunctionGroupProperties[0].MountingPlateProperties;
            MountingPlateProperties originalMountingPlateProperties = originalSwitchRangeGroupProperties.FunctionGroupProperties[0].MountingPlateProperties;

            return SimilarMountingPlate(mountingPlateProperties, originalMountingPlateProperties);
        }

        /// <summary>
        /// Null heights count as 0, so a null height and a height of 0 are similar. Example: 1050
        /// and 1050.005 differ by 0.005 and are similar; 1050 and 1050.02 differ by 0.02 and are
        /// not.
        /// </summary>
        public bool HasSimilarMountingHeight(SwitchRangeGroupProperties originalSwitchRangeGroupProperties)
        {
            // Get the mounting height of both.
            double mountingHeight = MountingHeight ?? 0;
            double originalMountingHeight = originalSwitchRangeGroupProperties.MountingHeight ?? 0;

            // Grab the absolute number between both mountingheights.
            double result = Math.Abs(mountingHeight - originalMountingHeight);

            // If the difference is at most 0.01, the mounting heights are similar.
            return result <= 0.01;
        }

        /// <summary>
        /// Writes the frame GTIN, then for each function group the sections for cover, insert,
        /// junction box, mounting plate and floor probe, followed by the junction box spouts. A
        /// GTIN line is always written, empty when the part is null, while a FamilyName line
        /// appears only when the name is not null or whitespace.
        /// </summary>
        public override string ToString()
        {
            // 2048 is only the starting capacity; the builder grows as needed.
            StringBuilder stringBuilder = new StringBuilder(2048);

            // GTIN of the frame
            stringBuilder.AppendLine("Frame:");
            stringBuilder.AppendLine($"{'\t'}GTIN: {FrameProperties.GTIN}");
            if (!string.IsNullOrWhiteSpace(FrameProperties?.FamilyName))
            {
                stringBuilder.AppendLine($"{'\t'}FamilyName: {FrameProperties?.FamilyName}");
            }

            // Functions
            foreach (FunctionGroupProperties item in FunctionGroupProperties)
            {
                // Cover
                stringBuilder.AppendLine($"{'\t'}Cover:");
                stringBuilder.AppendLine($"{'\t'}{'\t'}GTIN: {item.CoverProperties?.GTIN}");
                if (!string.IsNullOrWhiteSpace(item.CoverProperties?.FamilyName))
                {
                    stringBuilder.AppendLine($"{'\t'}{'\t'}FamilyName: {item.CoverProperties?.FamilyName}");
                }

                // Insert
                stringBuilder.AppendLine($"{'\t'}Insert:");
                stringBuilder.AppendLine($"{'\t'}{'\t'}GTIN: {item.InsertProperties?.GTIN}");
                if (!string.IsNullOrWhiteSpace(item.InsertProperties?.FamilyName))
                {
                    stringBuilder.AppendLine($"{'\t'}{'\t'}FamilyName: {item.InsertProperties?.FamilyName}");
                }

                // Junction Box
                stringBuilder.AppendLine($"{'\t'}Junction Box:");
                stringBuilder.AppendLine($"{'\t'}{'\t'}GTIN: {item.JunctionBoxProperties?.GTIN}");
                if (!string.IsNullOrWhiteSpace(item.JunctionBoxProperties?.FamilyName))
                {
                    stringBuilder.AppendLine($"{'\t'}{'\t'}FamilyName: {item.JunctionBoxProperties?.FamilyName}");
                }

                // Mounting plate
                stringBuilder.AppendLine($"{'\t'}Mounting plate:");
                stringBuilder.AppendLine($"{'\t'}{'\t'}GTIN: {item.MountingPlateProperties?.GTIN}");
                if (!string.IsNullOrWhiteSpace(item.MountingPlateProperties?.FamilyName))
                {
                    stringBuilder.AppendLine($"{'\t'}{'\t'}FamilyName: {item.MountingPlateProperties?.FamilyName}");
                }

                // Floor probe
                stringBuilder.AppendLine($"{'\t'}Floor probe:");
                stringBuilder.AppendLine($"{'\t'}{'\t'}GTIN: {item.FloorProbeProperties?.GTIN}");
                if (!string.IsNullOrWhiteSpace(item.FloorProbeProperties?.FamilyName))
                {
                    stringBuilder.AppendLine($"{'\t'}{'\t'}FamilyName: {item.FloorProbeProperties?.FamilyName}");
                }

                // Spouts are listed after the floor probe section but at the same two-tab depth as
                // the part lines, each with its Series and an optional FamilyName.
                if (item.JunctionBoxProperties?.Spouts != null)
                {
                    foreach (var spout in item.JunctionBoxProperties.Spouts)
                    {
                        stringBuilder.AppendLine($"{'\t'}{'\t'}Spout:");
                        stringBuilder.AppendLine($"{'\t'}{'\t'}{'\t'}Series: {spout.Series}");

                        if (!string.IsNullOrWhiteSpace(spout.FamilyName))
                        {
                            stringBuilder.AppendLine($"{'\t'}{'\t'}{'\t'}FamilyName: {spout.FamilyName}");
                        }
                    }
                }
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Two null ids compare equal, so two groups that both lack a cover count as having the
        /// same function.
        /// </summary>
        private bool HasSameFunctions(int? newFunctionId, int? originalFunctionId)
        {
            return newFunctionId == originalFunctionId;
        }

        /// <summary>
        /// Ordinal, case-insensitive GTIN match. Two null parts, or a null part against one whose
        /// GTIN is null, also match.
        /// </summary>
        private bool SimilarCover(CoverProperties newProperties, CoverProperties originalProperties)
        {
            return string.Equals(newProperties?.GTIN, originalProperties?.GTIN, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Also requires equal Orientation. Two null frames compare as similar because both GTINs
        /// and both orientations are then null.
        /// </summary>
        private bool SimilarFrame(FrameProperties newProperties, FrameProperties originalProperties)
        {
            return string.Equals(newProperties?.GTIN, originalProperties?.GTIN, StringComparison.OrdinalIgnoreCase)
                && newProperties?.Orientation == originalProperties?.Orientation;
        }

        /// <summary>
        /// Same GTIN-only rule as SimilarCover.
        /// </summary>
        private bool SimilarInsert(InsertProperties newProperties, InsertProperties originalProperties)
        {
            return string.Equals(newProperties?.GTIN, originalProperties?.GTIN, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Same GTIN-only rule as SimilarCover.
        /// </summary>
        private bool SimilarMountingPlate(MountingPlateProperties newProperties, MountingPlateProperties originalProperties)
        {
            return string.Equals(newProperties?.GTIN, originalProperties?.GTIN, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Requires equal GTINs and equal spout counts, then compares spouts pairwise by index,
        /// stopping at the first pair that differs. When both junction boxes are null, the count
        /// check compares null with null and passes, and the loop is skipped, so the result is
        /// true. If only one is null, a count is compared with null and the result is false.
        /// </summary>
        private bool SimilarJunctionBox(JunctionBoxProperties newProperties, JunctionBoxProperties originalProperties)
        {
            bool result = string.Equals(newProperties?.GTIN, originalProperties?.GTIN, StringComparison.OrdinalIgnoreCase)
                && newProperties?.Spouts.Count == originalProperties?.Spouts.Count;

            // originalProperties needs no null check here: equal counts with a non-null
            // newProperties mean originalProperties was not null either.
            if (result && newProperties != null)
            {
                for(int i = 0;result && i < newProperties.Spouts.Count;i++)
                {
                    SpoutProperties newSpoutProperties = newProperties.Spouts[i];
                    SpoutProperties originalSpoutProperties = originalProperties.Spouts[i];
                    result = SimilarSpout(newSpoutProperties, originalSpoutProperties);
                }
            }

            return result;
        }

        /// <summary>
        /// Spouts match on family name and family symbol name, ignoring case under the invariant
        /// culture, plus an equal ExtrusionNumber; GTIN is not consulted. Both arguments must be
        /// non-null.
        /// </summary>
        private bool SimilarSpout(SpoutProperties spoutProperties, SpoutProperties originalSpoutProperties)
        {
            return string.Equals(spoutProperties.FamilyName, originalSpoutProperties.FamilyName, StringComparison.InvariantCultureIgnoreCase)
                && string.Equals(spoutProperties.FamilySymbolName, originalSpoutProperties.FamilySymbolName, StringComparison.InvariantCultureIgnoreCase)
                && spoutProperties.ExtrusionNumber == originalSpoutProperties.ExtrusionNumber;
        }

        /// <summary>
        /// Same GTIN-only rule as SimilarCover.
        /// </summary>
        private bool SimilarFloorProbe(FloorProbeProperties newProperties, FloorProbeProperties originalProperties)
        {
            return string.Equals(newProperties?.GTIN, originalProperties?.GTIN, StringComparison.OrdinalIgnoreCase);
        }
    }
}
