namespace PlacementServices
{
    /// <summary>
    /// The shared parameter service the commands register and hand to the placer and the group
    /// builder; the parts' values are written by the mapper's type updaters.
    /// </summary>
    public class SharedParameterService
    {
    }
}
