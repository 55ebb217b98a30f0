namespace FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO
{
    /// <summary>
    /// The "source" part of an ECS log document; no fields are filled in by this add-in.
    /// </summary>
    public class EcsSource
    {
    }
}
