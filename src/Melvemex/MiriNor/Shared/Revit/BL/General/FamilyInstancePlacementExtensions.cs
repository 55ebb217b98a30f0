using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM;

namespace Melvemex.MiriNor.Shared.Revit.BL.General
{
    /// <summary>
    /// Where an instance stands: its location point, schedule level, elevation and offset (read and
    /// written in millimetres), its phase and the elements that depend on it.
    /// </summary>
    public static class FamilyInstancePlacementExtensions
    {
        public static LocationPoint GetLocationPoint(this FamilyInstance familyInstance) => MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.ElementExtensions.GetLocationPoint(familyInstance);

        public static Level GetScheduleLevel(this FamilyInstance familyInstance) => MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.ElementExtensions.GetScheduleLevel(familyInstance);

        public static bool HasParameterScheduleLevel(this FamilyInstance familyInstance) => familyInstance.get_Parameter(BuiltInParameter.SCHEDULE_LEVEL_PARAM) != null;

        public static void SetScheduleLevel(this FamilyInstance familyInstance, Level level, NewTransaction newTransaction)
        {
            familyInstance.Document.Do(newTransaction, () => familyInstance.get_Parameter(BuiltInParameter.SCHEDULE_LEVEL_PARAM).Set(level.Id));
        }

        public static Parameter GetParameterElevation(this FamilyInstance familyInstance) => familyInstance.get_Parameter(BuiltInParameter.INSTANCE_ELEVATION_PARAM);

        public static bool HasParameterElevation(this FamilyInstance familyInstance) => familyInstance.GetParameterElevation() != null;

        public static double GetElevation(this FamilyInstance familyInstance) => familyInstance.GetParameterElevation().AsDouble().FeetToMm();

        public static void SetElevation(this FamilyInstance familyInstance, double elevationMm, NewTransaction newTransaction)
        {
            familyInstance.Document.Do(newTransaction, () => familyInstance.GetParameterElevation().Set(elevationMm.MmToFeet()));
        }

        public static Parameter GetParameterOffset(this FamilyInstance familyInstance) => familyInstance.get_Parameter(BuiltInParameter.INSTANCE_FREE_HOST_OFFSET_PARAM);

        public static double GetOffset(this FamilyInstance familyInstance) => familyInstance.GetParameterOffset().AsDouble().FeetToMm();

        public static void SetOffset(this FamilyInstance familyInstance, double offsetMm, NewTransaction newTransaction)
        {
            familyInstance.Document.Do(newTransaction, () => familyInstance.GetParameterOffset().Set(offsetMm.MmToFeet()));
        }

        /// <summary>
        /// The phase the element was created in; null without one.
        /// </summary>
        public static Phase GetPhase(this Element element)
        {
            return element.Document.GetElement(element.get_Parameter(BuiltInParameter.PHASE_CREATED)?.AsElementId()) as Phase;
        }

        public static IEnumerable<Element> GetDependentElements(this Element element)
        {
            return element.GetDependentElements(null).Select(element.Document.GetElement);
        }
    }
}
