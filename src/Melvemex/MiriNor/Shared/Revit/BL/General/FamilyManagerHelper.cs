using System.Linq;
using Autodesk.Revit.DB;

namespace Melvemex.MiriNor.Shared.Revit.BL.General
{
    /// <summary>
    /// Family-document helpers for the family parameter that switches a nested instance on and off.
    /// </summary>
    public static class FamilyManagerHelper
    {
        public static ElementId GetAssociatedFamilyParameterId(this FamilyInstance familyInstance)
        {
            var parameter = GetVisibilityParameter(familyInstance.Document.FamilyManager, familyInstance);
            return parameter?.Id ?? ElementId.InvalidElementId;
        }

        public static FamilyParameter GetFamilyParameterNestedInstance(FamilyManager familyManager, Document document)
        {
            return new FilteredElementCollector(document).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>()
                .Select(item => GetVisibilityParameter(familyManager, item))
                .FirstOrDefault(item => item != null);
        }

        /// <summary>
        /// The family document's type of this name; null when it has none.
        /// </summary>
        public static FamilyType GetFamilyType(FamilyManager familyManager, string typeName)
        {
            return familyManager.Types.Cast<FamilyType>().FirstOrDefault(item => item.Name == typeName);
        }

        /// <summary>
        /// The parameter's value in the current family type; null when it has none.
        /// </summary>
        public static object Get(FamilyManager familyManager, FamilyParameter familyParameter)
        {
            FamilyType familyType = familyManager.CurrentType;
            switch (familyParameter.StorageType)
            {
                case StorageType.Integer: return familyType.AsInteger(familyParameter);
                case StorageType.Double: return familyType.AsDouble(familyParameter);
                case StorageType.ElementId: return familyType.AsElementId(familyParameter);
                default: return familyType.AsString(familyParameter);
            }
        }

        private static FamilyParameter GetVisibilityParameter(FamilyManager familyManager, FamilyInstance familyInstance)
        {
            var visible = familyInstance.get_Parameter(BuiltInParameter.IS_VISIBLE_PARAM);
            return visible == null ? null : familyManager.GetAssociatedFamilyParameter(visible);
        }
    }
}
