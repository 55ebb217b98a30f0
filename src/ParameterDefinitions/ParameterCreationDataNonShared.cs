using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace ParameterDefinitions
{
    /// <summary>
    /// A family parameter to create by name, with its parameter type.
    /// </summary>
    public class ParameterCreationDataNonShared : ParameterCreationData
    {
        public ParameterCreationDataNonShared(ParameterIdentification parameterIdentification, bool isInstance, BuiltInParameterGroup parameterGroup, ParameterType parameterType, object defaultValue = null, bool isExported = false)
            : base(parameterIdentification, isInstance, parameterGroup, defaultValue, isExported)
        {
            ParameterType = parameterType;
        }

        public ParameterType ParameterType { get; }
    }
}
