using Autodesk.Revit.DB;

namespace FamilyHelpers
{
    public static class FamilyInstanceHelper
    {
        /// <summary>
        /// A switch range placed as electrical equipment is a switch cabinet.
        /// </summary>
        public static bool IsSwitchCabinet(FamilyInstance familyInstance)
        {
            return familyInstance.Category?.Id.IntegerValue == (int)BuiltInCategory.OST_ElectricalEquipment;
        }
    }
}
