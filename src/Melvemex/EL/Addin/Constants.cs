namespace Melvemex.EL.Addin
{
    /// <summary>
    /// The ribbon tab the add-in's commands stand on, and Revit's add-ins tab.
    /// </summary>
    public static class Constants
    {
        public const string TARGET_TAB_ADDINS = "Add-Ins";

        public const string MELVEMEX_TAB_NAME = "Melvemex";

        public const string MELVEMEX_PANEL_NAME = "Melvemex";
    }
}
