using Autodesk.Revit.DB;
using FNMDAHNGFEHOHAKFBMMPNFKJCCCMHALFOIGL;
using Parameters;

namespace GEBEHEDLCMKAHOBJEJJCPBIALCFEMCDEIKHG
{
    /// <summary>
    /// Finds an element's parameter by key: a named key by its name, a shared one by its Guid, an
    /// identification by what it identifies (built-in, shared, then name).
    /// </summary>
    public static class ElementParameters
    {
        public static Parameter GetParameter(Element element, NamedParameterKey key) => element?.LookupParameter(key.Name);

        public static Parameter GetParameter(Element element, SharedParameterDefinition definition) => element?.get_Parameter(definition.Guid);

        /// <summary>
        /// The circuit's power factor; null without the parameter.
        /// </summary>
        public static double? GetPowerFactor(Autodesk.Revit.DB.Electrical.ElectricalSystem electricalSystem) => electricalSystem.get_Parameter(BuiltInParameter.RBS_ELEC_POWER_FACTOR)?.AsDouble();

        public static Parameter GetParameter(Element element, Melvemex.MiriNor.Shared.Revit.BL.General.ParameterIdentification parameter) =>
            parameter.IsBuiltIn ? element?.get_Parameter(parameter.BuiltInParameter)
            : parameter.IsShared ? GetParameter(element, parameter.SharedParameter)
            : element?.LookupParameter(parameter.Name);

        /// <summary>The instance's visibility parameter; null when it has none.</summary>
        public static Parameter GetVisibilityParameter(FamilyInstance familyInstance) => familyInstance.get_Parameter(BuiltInParameter.IS_VISIBLE_PARAM);

        /// <summary>Stores a named text field in the element's extended data.</summary>
        public static void StoreExtendedDataField(Element element, string fieldName, string value, Melvemex.MiriNor.Shared.Revit.BL.General.NewTransaction newTransaction) =>
            Melvemex.MiriNor.Shared.Revit.BL.General.ExtendedDataFieldExtensions.StoreExtendedDataField(element, fieldName, value, newTransaction);
    }
}
