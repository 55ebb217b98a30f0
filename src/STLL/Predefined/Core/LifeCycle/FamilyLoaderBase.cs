namespace STLL.Predefined.Core.LifeCycle.Abstraction.Interfaces
{
    /// <summary>
    /// Base of the loaders that bring a family into the project.
    /// </summary>
    public abstract class FamilyLoaderBase
    {
    }
}
