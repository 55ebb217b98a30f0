/*
 * Adds a parameter to a family document through its FamilyManager. The group can be given either
 * as the program's own group enum or as Revit's BuiltInParameterGroup. The Revit-group overload
 * converts the group to the adapted enum and then calls the first overload, so every addition
 * takes one path. That path turns both the group and the data type into ForgeTypeIds before
 * calling FamilyManager.AddParameter.
 */
using Autodesk.Revit.DB;

namespace Brimeto.MEP.Revit.APIPlatform.Revit2022
{
    public class IFamilyManagerImpl : IFamilyManager
    {
        /// <summary>
        /// Custom method
        /// </summary>
        /// <param name="familyManager">Inherited</param>
        /// <param name="parameterName">Inherited</param>
        /// <param name="parameterGroup">Inherited</param>
        /// <param name="parameterType">Inherited</param>
        /// <param name="isInstance">Inherited</param>
        public FamilyParameter AddParameter(Autodesk.Revit.DB.FamilyManager familyManager, string parameterName, AdaptedBuiltInParameterGroup parameterGroup, AdaptedParameterType parameterType, bool isInstance)
        {
            // Revit takes the group and the data type as ForgeTypeIds, so each enum is converted
            // separately. isInstance is passed through and decides between an instance parameter
            // and a type parameter.
            var forgeGroup = ForgeTypeIdToEnumConverter.GetForgeTypeId(parameterGroup);
            var forgeParameterType = ForgeTypeIdToEnumConverter.GetForgeTypeId(parameterType);
            return familyManager.AddParameter(parameterName, forgeGroup, forgeParameterType, isInstance);
        }
        /// <summary>
        /// Custom method
        /// </summary>
        /// <param name="familyManager">Inherited</param>
        /// <param name="parameterName">Inherited</param>
        /// <param name="parameterGroup">Inherited</param>
        /// <param name="parameterType">Inherited</param>
        /// <param name="isInstance">Inherited</param>
        public Autodesk.Revit.DB.FamilyParameter AddParameter(Autodesk.Revit.DB.FamilyManager familyManager, string parameterName, BuiltInParameterGroup parameterGroup, AdaptedParameterType parameterType, bool isInstance)
        {
            // Routing through the adapted enum means only the adapted-group converter to
            // ForgeTypeId is needed for both overloads.
            AdaptedBuiltInParameterGroup adaptedGroup = AdaptedBuiltInParameterGroupConverter.Convert(parameterGroup);
            return AddParameter(familyManager, parameterName, adaptedGroup, parameterType, isInstance);
        }

        public IFamilyManagerImpl()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }
    }
}
