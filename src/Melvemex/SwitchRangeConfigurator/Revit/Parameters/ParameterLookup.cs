using Autodesk.Revit.DB;
using Melvemex.SwitchRangeConfigurator.Shared.Constants;

namespace Melvemex.SwitchRangeConfigurator.Revit.Parameters
{
    /// <summary>
    /// Finds an element's parameter by its name id or built-in id; null when the element has none.
    /// </summary>
    public static class ParameterLookup
    {
        public static Parameter ReferencesFor(Element element, StringId name)
        {
            return element.LookupParameter(name.Text);
        }

        public static Parameter ReferencesFor(Element element, BuiltInParameter builtInParameter)
        {
            return element.get_Parameter(builtInParameter);
        }
    }
}
