using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.General;

namespace ParameterDefinitions
{
    /// <summary>
    /// A parameter to create in a family: which one, instance or type, its group, its default
    /// value (null for none) and whether it is exported.
    /// </summary>
    public abstract class ParameterCreationData
    {
        protected ParameterCreationData(ParameterIdentification parameterIdentification, bool isInstance, BuiltInParameterGroup parameterGroup, object defaultValue, bool isExported)
        {
            ParameterIdentification = parameterIdentification;
            IsInstance = isInstance;
            ParameterGroup = parameterGroup;
            DefaultValue = defaultValue;
            IsExported = isExported;
        }

        public ParameterIdentification ParameterIdentification { get; }

        public bool IsInstance { get; }

        public BuiltInParameterGroup ParameterGroup { get; }

        public object DefaultValue { get; }

        public bool IsExported { get; }
    }
}
