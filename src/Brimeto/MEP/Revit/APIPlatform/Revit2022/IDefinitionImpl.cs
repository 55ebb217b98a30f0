/*
 * Reads the data type of a Revit parameter definition and turns it into the program's own enums,
 * once as a unit type and once as a parameter type. Both methods read the same ForgeTypeId from
 * Definition.GetDataType and differ only in which converter method interprets it.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace Brimeto.MEP.Revit.APIPlatform.Revit2022
{
    public class IDefinitionImpl : IDefinition
    {
        /// <summary>
        /// Custom method
        /// </summary>
        /// <param name="definition">Inherited</param>
        public AdaptedUnitType GetUnitType(Autodesk.Revit.DB.Definition definition)
        {
            return ForgeTypeIdToEnumConverter.AsAdaptedUnitType(definition.GetDataType());
        }
        /// <summary>
        /// Custom method
        /// </summary>
        /// <param name="definition">Inherited</param>
        public AdaptedParameterType GetParameterType(Autodesk.Revit.DB.Definition definition)
        {
            return ForgeTypeIdToEnumConverter.AsParameterDataType(definition.GetDataType());
        }

        public IDefinitionImpl()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }
    }
}
