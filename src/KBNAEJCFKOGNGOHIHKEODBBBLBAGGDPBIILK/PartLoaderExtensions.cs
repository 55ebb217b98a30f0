namespace KBNAEJCFKOGNGOHIHKEODBBBLBAGGDPBIILK
{
    using AllreadyRevitAddInConfiguration.FamilyHandling.Switches;
    using Autodesk.Revit.DB;

    public static class PartLoaderExtensions
    {
        /// <summary>
        /// Loads the part's family unless the project holds it up to date, the progress text
        /// numbering this load against the total.
        /// </summary>
        public static Family LIPPDMPCKPALODIOBMDBBOMKDCPBDFBJCCLL(this SwitchFamilyLoader loader, int step, int total) => loader.GetOrLoadFamily(step, total);
    }
}
