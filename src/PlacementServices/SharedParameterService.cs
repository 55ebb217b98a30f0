using Autodesk.Revit.DB;
using Melvemex.SwitchRangeConfigurator.Shared.Constants;

namespace PlacementServices
{
    /// <summary>
    /// Writes a part's values into the parameters named by their ids. A family without such a
    /// parameter, or a null value, leaves it as it is.
    /// </summary>
    public class SharedParameterService
    {
        public void Set(Element element, StringId name, object value)
        {
            Parameter parameter = element.LookupParameter(name.Text);
            if (parameter == null || value == null || parameter.IsReadOnly)
            {
                return;
            }
            switch (parameter.StorageType)
            {
                case StorageType.String:
                    parameter.Set(value.ToString());
                    break;
                case StorageType.Integer:
                    parameter.Set(System.Convert.ToInt32(value));
                    break;
                case StorageType.Double:
                    parameter.Set(System.Convert.ToDouble(value));
                    break;
            }
        }
    }
}
