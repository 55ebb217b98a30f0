namespace PlacementServices
{
    /// <summary>
    /// The electrical data service the commands register and hand to the placer and the group
    /// builder; neither calls it.
    /// </summary>
    public class ElectroService
    {
        public ElectroService(SharedParameterService sharedParameterService)
        {
        }
    }
}
