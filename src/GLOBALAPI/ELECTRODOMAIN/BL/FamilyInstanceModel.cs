using Autodesk.Revit.DB;
using Melvemex.SwitchRangeConfigurator.Shared.Constants;

namespace GLOBALAPI.ELECTRODOMAIN.BL
{
    /// <summary>
    /// A placed switch range part and the values its instance parameters hold: element number,
    /// position, power, annotations and function code. A missing parameter reads as 0 or null.
    /// </summary>
    public class FamilyInstanceModel
    {
        public FamilyInstanceModel(FamilyInstance familyInstance)
        {
            FamilyInstance = familyInstance;
        }

        public FamilyInstance FamilyInstance { get; }

        public double ElementNumber => FamilyInstance.LookupParameter(ApplicationParametersNames.ElementNumber.Text)?.AsDouble() ?? 0;

        public int PositionCondition => FamilyInstance.LookupParameter(ApplicationParametersNames.Position.Text)?.AsInteger() ?? 0;

        public double Power => FamilyInstance.LookupParameter(ApplicationParametersNames.Power.Text)?.AsDouble() ?? 0;

        public int Annotation => FamilyInstance.LookupParameter(ApplicationParametersNames.Annotation.Text)?.AsInteger() ?? 0;

        public int Annotation2 => FamilyInstance.LookupParameter(new StringId("Annotation2ParameterName").Text)?.AsInteger() ?? 0;

        public string StabiCADFunctionCode => FamilyInstance.LookupParameter(new StringId("StabiCADFunctionCodeParameterName").Text)?.AsString();
    }
}
