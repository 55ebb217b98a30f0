namespace PlacementServices
{
    /// <summary>
    /// The family service the commands register and hand to the placer; the placer's families come
    /// through the part loaders.
    /// </summary>
    public class FamilyService
    {
        public FamilyService()
        {
        }

        /// <summary>
        /// The command handlers' form; the loader and the analytics transmitter they hand over are
        /// not needed.
        /// </summary>
        public FamilyService(Analytics.IAnalyticsTransmitter analyticsTransmitter, Families.FamilyLoader familyLoader)
        {
        }
    }
}
