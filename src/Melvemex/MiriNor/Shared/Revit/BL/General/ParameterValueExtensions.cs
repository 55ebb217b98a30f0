using Autodesk.Revit.DB;

namespace Melvemex.MiriNor.Shared.Revit.BL.General
{
    public static class ParameterValueExtensions
    {
        /// <summary>
        /// The element's parameter with the given id, or null.
        /// </summary>
        public static Parameter GetParameter(this Element element, ElementId parameterId)
        {
            foreach (Parameter parameter in element.Parameters)
            {
                if (parameter.Id == parameterId)
                {
                    return parameter;
                }
            }
            return null;
        }

        /// <summary>
        /// The element's built-in parameter, or null.
        /// </summary>
        public static Parameter GetParameter(this Element element, BuiltInParameter parameterId)
        {
            return element.get_Parameter(parameterId);
        }

        /// <summary>
        /// The value in the parameter's storage type; null for a parameter without storage.
        /// </summary>
        public static object GetValue(this Parameter parameter)
        {
            switch (parameter.StorageType)
            {
                case StorageType.Double: return parameter.AsDouble();
                case StorageType.Integer: return parameter.AsInteger();
                case StorageType.String: return parameter.AsString();
                case StorageType.ElementId: return parameter.AsElementId();
                default: return null;
            }
        }
    }
}
