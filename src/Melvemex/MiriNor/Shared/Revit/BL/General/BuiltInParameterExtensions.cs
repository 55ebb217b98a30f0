using Autodesk.Revit.DB;

namespace Melvemex.MiriNor.Shared.Revit.BL.General
{
    /// <summary>
    /// The built-in parameter a parameter stands for; INVALID for shared and project parameters.
    /// </summary>
    public static class BuiltInParameterExtensions
    {
        public static BuiltInParameter GetBuiltInParameter(this Parameter parameter)
        {
            return parameter.Definition is InternalDefinition definition ? definition.BuiltInParameter : BuiltInParameter.INVALID;
        }
    }
}
