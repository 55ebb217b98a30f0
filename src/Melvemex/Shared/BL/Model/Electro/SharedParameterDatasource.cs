using Autodesk.Revit.DB;

namespace Melvemex.Shared.BL.Model.Electro
{
    /// <summary>
    /// Parameters the electrical model reads its values from.
    /// </summary>
    public static class SharedParameterDatasource
    {
        public const BuiltInParameter PanelName = BuiltInParameter.RBS_ELEC_PANEL_NAME;
    }
}
