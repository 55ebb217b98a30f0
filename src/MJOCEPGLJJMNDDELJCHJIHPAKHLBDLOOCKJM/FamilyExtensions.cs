/*
 * Reads and writes family-level built-in parameters for hosting behavior, always-vertical and
 * work-plane-based, and lists the family's symbols. Integer flags become booleans through
 * Convert.ToBoolean, so 0 is false and any other value is true. IsUnhostedAndNotWorkPlaneBased
 * combines GetHostingBehavior with the nullable result of IsWorkPlaneBased.
 * GetWorkPlaneBasedParameter is shared by the reader and by SetWorkPlaneBased. Writing with
 * Parameter.Set must happen inside an open Revit transaction.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
namespace MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM
{
    public static class FamilyExtensions
    {
        public static FamilyHostingBehavior GetHostingBehavior(this Family family)
        {
            if (family == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(248482));
            }
            // None is also the result when the parameter is missing or not integer, so an
            // unreadable value looks the same as an unhosted family.
            FamilyHostingBehavior result = FamilyHostingBehavior.None;
            Parameter parameter = family.GetParameter(BuiltInParameter.FAMILY_HOSTING_BEHAVIOR);
            if (parameter != null && parameter.StorageType == StorageType.Integer)
            {
                // The cast doesn't validate, so an integer outside the enum's defined values
                // passes through unchanged.
                result = (FamilyHostingBehavior)parameter.AsInteger();
            }
            return result;
        }

        public static IEnumerable<FamilySymbol> GetSymbols(this Family family)
        {
            // Runs as an iterator: a null family gives an empty sequence only when enumerated, and
            // an id that doesn't resolve to a FamilySymbol yields a null entry.
            ICollection<ElementId> familySymbolIds = family?.GetFamilySymbolIds();
            if (familySymbolIds != null)
            {
                foreach (ElementId item in familySymbolIds)
                {
                    yield return family.Document.GetElement(item) as FamilySymbol;
                }
            }
        }

        public static Parameter GetAlwaysVerticalParameter(this Family family)
        {
            if (family == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(248482));
            }
            return family.get_Parameter(BuiltInParameter.FAMILY_ALWAYS_VERTICAL);
        }

        public static bool IsAlwaysVertical(this Family family)
        {
            if (family == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(248482));
            }
            // A stored 1 gives true and 0 gives false.
            return Convert.ToBoolean(family.GetAlwaysVerticalParameter().AsInteger());
        }

        public static bool? IsWorkPlaneBased(this Family family)
        {
            if (family == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(248482));
            }
            // Null means the flag couldn't be read, which is kept apart from false.
            bool? result = null;
            Parameter parameter = family.GetWorkPlaneBasedParameter();
            if (parameter != null && parameter.StorageType == StorageType.Integer)
            {
                result = Convert.ToBoolean(parameter.AsInteger());
            }
            return result;
        }

        public static bool IsAlwaysVerticalWithSuffix(this Family family)
        {
            if (family == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(248482));
            }
            // The case-insensitive suffix tests run only when the family is always vertical;
            // either of the two suffixes is enough.
            return family.IsAlwaysVertical() && (family.Name.EndsWith(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(201876), StringComparison.OrdinalIgnoreCase) || family.Name.EndsWith(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(201906), StringComparison.OrdinalIgnoreCase));
        }

        public static bool IsUnhostedAndNotWorkPlaneBased(this Family family)
        {
            bool result = false;
            if (family != null)
            {
                FamilyHostingBehavior familyHostingBehavior = family.GetHostingBehavior();
                bool? workPlaneBased = family.IsWorkPlaneBased();
                // Needs no hosting behavior and a readable work-plane flag that is false; a null
                // flag fails the test. A null family gives false rather than throwing.
                result = (familyHostingBehavior == FamilyHostingBehavior.None && workPlaneBased.HasValue && !workPlaneBased.Value);
            }
            return result;
        }

        public static void SetWorkPlaneBased(this Family family, bool workPlaneBased)
        {
            if (family == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(248482));
            }
            Parameter parameter = family.GetWorkPlaneBasedParameter();
            if (parameter != null && parameter.StorageType == StorageType.Integer)
            {
                // Writes 1 or 0; a missing or non-integer parameter makes the call do nothing,
                // without an error.
                parameter.Set(workPlaneBased ? 1 : 0);
            }
        }

        private static Parameter GetWorkPlaneBasedParameter(this Family family)
        {
            return family.get_Parameter(BuiltInParameter.FAMILY_WORK_PLANE_BASED);
        }
    }
}
