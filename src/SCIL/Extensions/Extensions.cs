/*
 * Decides which switch-range configurations fit a flush profile by comparing widths as rounded
 * ratios, and finds Revit parameters described by a ParameterIdentification. Every width test goes
 * through GetFitCount, which divides one width by another and rounds to an int, so a fit count of
 * 1 means one piece spans the other once. The list filters and the per-configuration overloads
 * unpack cover and insert widths and positions and delegate to the decimal overloads. A missing
 * insert is read as width 0 and Positions.None, which makes the insert-based tests false or skips
 * the floor check. The parameter finders pick their lookup from the descriptor's flags.
 */
using Autodesk.Revit.DB;
using MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM;
using Melvemex.SwitchRangeConfigurator.TransferLayer;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
namespace SCIL.Extensions
{
    public static class ConfigurationExtensions
    {
        /// <summary>
        /// Keeps configurations whose cover width holds the insert more than once (rounded) and
        /// whose insert is not in the middle; a given cover further restricts them to that cover
        /// Id. The cover width goes into the flush-profile slot, so the ratio is cover width /
        /// insert width: 3 / 1 gives 3 and passes, while 3 / 2 = 1.5 rounds to 2 and also passes.
        /// </summary>
        public static List<DTOConfiguration> FilterMultipleInsertConfigurations(
            this List<DTOConfiguration> configurations,
            DTOCover cover)
        {
            if (cover == null)
                return configurations.Where(item =>
                    HasMultipleInsertSolution(
                        item.Cover.Width,
                        item.Insert?.Width ?? 0m,
                        item.Insert?.Position ?? Positions.None)).ToList();

            return configurations.Where(item =>
                HasMultipleInsertSolution(
                    item.Cover.Width,
                    item.Insert?.Width ?? 0m,
                    item.Insert?.Position ?? Positions.None)
                && cover.Id == item.Cover.Id).ToList();
        }

        /// <summary>
        /// Keeps configurations where the insert alone spans the flush profile while the cover fits
        /// more than once, and whose cover position has every flag of position; a non-null insert
        /// further restricts them to that insert Id.
        /// </summary>
        public static List<DTOConfiguration> FilterMaximumInsertConfigurations(
            this List<DTOConfiguration> configurations,
            Positions position,
            DTOInsert insert,
            decimal flushProfileWidth)
        {
            if (insert == null)
                return configurations.Where(item =>
                    item.HasMaximumInsertSolution(position, flushProfileWidth)).ToList();

            // The width test runs first and is false for items without an insert (width 0), so
            // item.Insert.Id is only read when item.Insert exists.
            return configurations.Where(item =>
                item.HasMaximumInsertSolution(position, flushProfileWidth)
                && insert.Id == item.Insert.Id).ToList();
        }

        /// <summary>
        /// For each GTIN listed on the given configuration's insert, collects every configuration
        /// whose insert GTIN matches ignoring case under the current culture. Results are grouped
        /// in the order of the GTIN list, and a configuration is added once per matching entry, so
        /// a repeated GTIN yields duplicates. configuration.Insert must not be null.
        /// </summary>
        public static List<DTOConfiguration> GetPossibleInsertConfigurations(
            this List<DTOConfiguration> configurations,
            DTOConfiguration configuration)
        {
            var result = new List<DTOConfiguration>();

            foreach (string gtin in configuration.Insert.PossibleInsertsGTIN)
            {
                var allConfigurationOfCoverWithInsert = configurations
                    .Where(item => string.Equals(item.Insert?.GTIN
                       , gtin, StringComparison.CurrentCultureIgnoreCase)).ToList();

                result.AddRange(allConfigurationOfCoverWithInsert);
            }

            return result;
        }

        public static bool IsWithoutFloorModule(
            this DTOConfiguration configuration,
            decimal flushProfileWidth,
            string insertGTIN)
        {
            // The GTIN is checked before any width test, so a blank GTIN throws even when the
            // width test alone would be true.
            if (string.IsNullOrWhiteSpace(insertGTIN))
            {
                throw new ArgumentNullException(nameof(insertGTIN));
            }

            // Thanks to the short-circuit, the GTIN list is consulted only when the width rule
            // says a floor module is needed.
            return IsWithoutFloorModule(
                    flushProfileWidth,
                    configuration.Cover.Width,
                    configuration.Insert?.Width ?? 0m,
                    configuration.Insert?.Position ?? Positions.None)
                || OMLGIILJOBPHDLHKOILKNNJLILKALNHANPGC.InsertsWithoutFloorModule.Contains(insertGTIN);
        }

        /// <summary>
        /// True when the left width fits the flush profile exactly once (rounded) and
        /// HasFloorModuleSolution accepts the pair; e.g. flush 2, left 2 gives a count of 1, and
        /// right 0 passes the floor check, so no floor module.
        /// </summary>
        public static bool IsWithoutFloorModule(
            decimal flushProfileWidth,
            decimal FWBLeft,
            decimal FWBRight,
            Positions FWBPosition)
        {
            return IsSingleFit(flushProfileWidth, FWBLeft)
                && HasFloorModuleSolution(flushProfileWidth, FWBLeft, FWBRight, FWBPosition);
        }

        /// <summary>
        /// Maximum insert features
        /// </summary>
        public static bool HasMaximumInsertSolution(this DTOConfiguration configuration,
            Positions position,
            decimal flushProfileWidth)
        {
            decimal coverWidth = configuration.Cover.Width;
            decimal insertWidth = configuration.Insert?.Width ?? 0m;

            // Every flag set in position must also be set on the cover's position.
            return HasMaximumInsertSolution(flushProfileWidth, coverWidth, insertWidth) &&
                configuration.Cover.Position.HasFlag(position);
        }

        /// <summary>
        /// True only with an insert: the cover must fit more than once and the insert exactly once.
        /// E.g. flush 4, cover 2, insert 4 gives counts 2 and 1, so true; insert 3 gives
        /// round(1.33) = 1, also true.
        /// </summary>
        public static bool HasMaximumInsertSolution(
            decimal flushProfileWidth,
            decimal coverWidth,
            decimal insertWidth
            )
        {
            bool hasSolution = false;

            if (insertWidth != 0)
            {
                hasSolution = GetFitCount(flushProfileWidth, coverWidth) > 1
                    && GetFitCount(flushProfileWidth, insertWidth) == 1;
            }

            return hasSolution;
        }

        public static bool HasMultipleInsertSolution(
            decimal flushProfileWidth,
            decimal insertWidth, Positions position)
        {
            bool hasSolution = false;

            if (insertWidth != 0)
            {
                // More than one insert must fit, and a middle-position insert never qualifies
                // however many fit.
                hasSolution = GetFitCount(flushProfileWidth, insertWidth) > 1
                    && position != Positions.Middle;
            }

            return hasSolution;
        }

        /// <summary>
        /// Uses the cover width as the span the insert must fit into more than once, then requires
        /// the insert's own position to include position.
        /// </summary>
        public static bool HasMultipleInsertSolution(this DTOConfiguration configuration, Positions position)
        {
            Positions? insertPosition = configuration.Insert?.Position;
            decimal coverWidth = configuration.Cover.Width;
            decimal insertWidth = configuration.Insert?.Width ?? 0m;

            return HasMultipleInsertSolution(coverWidth, insertWidth, insertPosition ?? Positions.None) &&
                (insertPosition ?? Positions.None).HasFlag(position);
        }

        public static bool HasFloorModuleSolution(
            decimal flushProfileWidth,
            decimal FWBLeft,
            decimal FWBRight,
            Positions FWBPosition)
        {
            bool hasSolution = true;

            // A zero right width leaves no second part to match, so the result stays true.
            if (FWBRight != 0)
            {
                // floor is mandatory
                hasSolution = GetFitCount(flushProfileWidth, FWBLeft)
                    == GetFitCount(flushProfileWidth, FWBRight);

                // When the counts differ, e.g. flush 4, left 2, right 1 gives 2 against 4, only a
                // middle position still counts as a solution.
                if (!hasSolution)
                {
                    hasSolution = FWBPosition == Positions.Middle;
                }
            }

            return hasSolution;
        }

        /// <summary>
        /// if such a combination can be derived without a visible floor module
        /// (e.g. 5R with 2R2 from two F), then this solution is also valid.
        /// </summary>
        public static bool IsDerivedSolution(this DTOConfiguration configuration, decimal flushProfileWidth)
        {
            decimal coverWidth = configuration.Cover.Width;
            decimal insertWidth = configuration.Insert?.Width ?? 0m;
            Positions insertPosition = configuration.Insert?.Position ?? Positions.None;

            // Since IsWithoutFloorModule is IsSingleFit plus this same floor check, the result is
            // the floor check holding while the cover does not fit the profile exactly once; e.g.
            // flush 4, cover 2, insert 2 gives counts 2 and 2 and a cover count of 2, so true.
            return HasFloorModuleSolution(flushProfileWidth, coverWidth, insertWidth, insertPosition) &&
                // just be sure, isn't a fwb without floor module
                !IsWithoutFloorModule(flushProfileWidth, coverWidth, insertWidth, insertPosition);
        }

        /// <summary>
        /// if such a combination can be derived without a visible floor module
        /// (e.g. 5R with 2R2 from two F), then this solution is also valid.
        /// </summary>
        public static bool IsDerivedSolution(this DTOConfiguration configuration,
            Positions position, decimal flushProfileWidth)
        {
            Positions coverPosition = configuration.Cover.Position;

            // Additionally requires every flag of position on the cover's position.
            return IsDerivedSolution(configuration, flushProfileWidth) &&
                coverPosition.HasFlag(position);
        }

        private static bool IsSingleFit(decimal LeftPoint, decimal AlternatePoint)
        {
            return GetFitCount(LeftPoint, AlternatePoint) == 1;
        }

        /// <summary>
        /// Ratio rounded to the nearest int; decimal Math.Round sends midpoints to the even
        /// neighbour, so 2.5 gives 2 and 3.5 gives 4. A zero divisor throws DivideByZeroException,
        /// and a ratio outside int range makes the cast throw OverflowException.
        /// </summary>
        private static int GetFitCount(decimal LeftPoint, decimal AlternatePoint)
        {
            return (int)Math.Round(LeftPoint / AlternatePoint);
        }
    }

    public static class ElementExtensions
    {
        /// <summary>
        /// Resolves the parameter by the first set descriptor flag, in the order built-in, shared,
        /// by name; returns null when none of the three flags is set.
        /// </summary>
        public static Parameter FindParameter(this Element instance, Melvemex.MiriNor.Shared.Revit.BL.General.ParameterIdentification parameterDescriptor)
        {
            if (instance == null)
            {
                throw new ArgumentNullException(nameof(instance));
            }

            if (parameterDescriptor == null)
            {
                throw new ArgumentNullException(nameof(parameterDescriptor));
            }

            Parameter parameter = null;

            if (parameterDescriptor.IsBuiltIn)
            {
                parameter = MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.ElementLookups.GetParameter(instance, parameterDescriptor.BuiltInParameter);
            }
            else if (parameterDescriptor.IsShared)
            {
                parameter = GEBEHEDLCMKAHOBJEJJCPBIALCFEMCDEIKHG.ElementParameters.GetParameter(instance, parameterDescriptor.SharedParameter);
            }
            else if (parameterDescriptor.IsByName)
            {
                parameter = instance.LookupParameter(parameterDescriptor.Name);
            }

            return parameter;
        }
    }

    public static class FamilyManagerExtensions
    {
        /// <summary>
        /// Same flag order as the Element version, using FamilyManager lookups; null when no flag
        /// is set.
        /// </summary>
        public static FamilyParameter FindParameter(this FamilyManager familyManager, Melvemex.MiriNor.Shared.Revit.BL.General.ParameterIdentification parameterDescriptor)
        {
            if (familyManager == null)
            {
                throw new ArgumentNullException(nameof(familyManager));
            }

            if (parameterDescriptor == null)
            {
                throw new ArgumentNullException(nameof(parameterDescriptor));
            }

            FamilyParameter parameter = null;

            if (parameterDescriptor.IsBuiltIn)
            {
                parameter = familyManager.get_Parameter(parameterDescriptor.BuiltInParameter);
            }
            else if (parameterDescriptor.IsShared)
            {
                parameter = familyManager.FindParameter(parameterDescriptor.SharedParameter);
            }
            else if (parameterDescriptor.IsByName)
            {
                parameter = familyManager.get_Parameter(parameterDescriptor.Name);
            }

            return parameter;
        }

        /// <summary>
        /// Looks up by the definition's Guid; unlike the descriptor overload it checks neither
        /// argument for null.
        /// </summary>
        public static FamilyParameter FindParameter(this FamilyManager familyManager, Parameters.SharedParameterDefinition sharedParameterDefinitionDescriptor)
        {
            return familyManager.get_Parameter(sharedParameterDefinitionDescriptor.Guid);
        }
    }
}
