using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace ParameterDefinitions
{
    /// <summary>
    /// A shared parameter to create: its type comes from its shared parameter definition.
    /// </summary>
    public class ParameterCreationDataShared : ParameterCreationData
    {
        public ParameterCreationDataShared(ParameterIdentification parameterIdentification, bool isInstance, BuiltInParameterGroup parameterGroup, object defaultValue, bool isExported = false)
            : base(parameterIdentification, isInstance, parameterGroup, defaultValue, isExported)
        {
        }
    }
}
