using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem;

namespace ScElModel
{
    /// <summary>
    /// The values an electro symbol's instance carries: voltage and poles as ElectricalInstanceHelper
    /// reads them, the annotation offsets from their shared parameters (null without them).
    /// </summary>
    public static class ElectroSymbolParameterReader
    {
        /// <summary>
        /// Nothing in the tree tells what makes a placement wrong, so no error is reported.
        /// </summary>
        public static string GetPlacementError(FamilyInstance familyInstance) => null;

        public static double? GetAnnotationOffset(FamilyInstance familyInstance) => familyInstance.GetSharedParameter(SharedParameterList.AnnotationOffsetSymbol)?.AsDouble();

        public static double? GetAnnotationOffsetRL(FamilyInstance familyInstance) => familyInstance.GetSharedParameter(SharedParameterList.AnnotationOffsetRectangularBox)?.AsDouble();

        public static int? GetNumberOfPoles(FamilyInstance familyInstance) => ElectricalInstanceHelper.GetNumberOfPoles(familyInstance);

        public static double? GetVoltage(FamilyInstance familyInstance) => ElectricalInstanceHelper.GetVoltage(familyInstance);
    }
}
