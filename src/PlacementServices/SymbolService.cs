namespace PlacementServices
{
    /// <summary>
    /// The symbol service the commands register and hand to the placer; the placer's types come
    /// through the frame type maker and the mapper's type updaters.
    /// </summary>
    public class SymbolService
    {
    }
}
