using Autodesk.Revit.DB;

namespace Brimeto.MEP.Revit.APIPlatform
{
    /// <summary>
    /// Maps parameter groups between the host enum and AdaptedBuiltInParameterGroup, which share their numbering.
    /// </summary>
    public static class AdaptedBuiltInParameterGroupConverter
    {
        public static BuiltInParameterGroup Convert(AdaptedBuiltInParameterGroup value)
        {
            return (BuiltInParameterGroup)value;
        }

        public static AdaptedBuiltInParameterGroup Convert(BuiltInParameterGroup value)
        {
            return (AdaptedBuiltInParameterGroup)value;
        }
    }
}
