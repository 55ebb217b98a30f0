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

        /// <summary>
        /// Writes the value in the parameter's storage type.
        /// </summary>
        public static void SetValue(this Parameter parameter, object value, NewTransaction newTransaction)
        {
            TransactionHelper.Do(parameter.Element.Document, newTransaction, () =>
            {
                switch (parameter.StorageType)
                {
                    case StorageType.Double: parameter.Set(System.Convert.ToDouble(value)); break;
                    case StorageType.Integer: parameter.Set(value is bool flag ? (flag ? 1 : 0) : System.Convert.ToInt32(value)); break;
                    case StorageType.String: parameter.Set(System.Convert.ToString(value)); break;
                    case StorageType.ElementId: parameter.Set((ElementId)value); break;
                }
            });
        }
    }
}
