namespace Melvemex.DesignTool.Plugin
{
    /// <summary>
    /// The plug-in's localized names; no resource file came with it, so each name is its key.
    /// </summary>
    internal static class Resources
    {
        internal static string TaskSwitchEnclosure_NameFrameFamilyInstance => nameof(TaskSwitchEnclosure_NameFrameFamilyInstance);
    }
}
